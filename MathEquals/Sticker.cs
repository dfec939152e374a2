using SQLite.Net.Attributes;
using System;
using System.Globalization;

namespace MathEquals
{
    public class Sticker
    {
        /// <summary>
        /// SQLite.Net needs this parameterless constructor to build stickers from stored rows.
        /// </summary>
        public Sticker()
        {
        }

        //Primary key. The ID
        [PrimaryKey]
        public int StickerId
        {
            get; set;
        }

        //The date the sticker was earned
        public DateTime EarnDate
        {
            get; set;
        }

        //Is the sticker new
        public Boolean IsNew
        {
            get; set;
        }


        //the Name of the Sticker
        [Ignore]
        public String Name
        {
            get; set;
        }

        //Description of the sticker
        [Ignore]
        public String Description
        {
            get; set;
        }

        //The path to the image of the sticker
        [Ignore]
        public String PathToImage
        {
            get
            {
                // Every sticker shows this same image, whatever its id.
                return "cup.png";
            }
        }

        [Ignore]
        public String EarnDateAsString
        {
            get
            {
                // Year 1 means EarnDate still holds the default DateTime, so the sticker has never
                // been earned.
                if (EarnDate.Year != 1)
                {
                    // The date is formatted in the device's current culture, so day and month
                    // names follow its language.
                    return "Unlocked at: " + EarnDate.ToString("ddd d MMM yyyy", CultureInfo.CurrentCulture);
                }
                else
                {
                    return "Not unlocked yet";
                }

            }
        }
    }
}
