using SQLite.Net.Attributes;
using Xamarin.Forms;

namespace MathEquals
{
    //Contains data about an individual level of the addition category (A level on the app means an individual infinite game)
    public class CategoryAddData
    {
        /// <summary>
        /// SQLite.Net needs this parameterless constructor to build objects from stored rows. Keep
        /// it if other constructors are ever added.
        /// </summary>
        public CategoryAddData()
        {
        }

        //Level is the primary key for each Addition object
        [PrimaryKey]
        public int Level { get; set; }

        //Stars earned for the category
        [NotNull]
        public int StarsEarned { get; set; }

        //Number of tries
        [NotNull]
        public int NumberOfTries { get; set; }

    }
}
