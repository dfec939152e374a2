using SQLite.Net.Attributes;

namespace MathEquals
{
    //Contains data about an individual level of the Division category (A level on the app means an individual infinite game)
    public class CategoryDivideData
    {
        /// <summary>
        /// SQLite.Net needs this parameterless constructor to build rows from the table. Keep it if
        /// other constructors are ever added.
        /// </summary>
        public CategoryDivideData()
        {
        }

        //Level is the primary key for each Division object
        [PrimaryKey]
        public int Level { get; set; }

        //Stars earned for the category
        [NotNull]
        public int StarsEarned { get; set; }

        //Number of Tries
        [NotNull]
        public int NumberOfTries { get; set; }
    }
}
