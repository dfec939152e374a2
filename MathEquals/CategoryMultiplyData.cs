using SQLite.Net.Attributes;

namespace MathEquals
{
    //Contains data about an individual level of the multiplication category (A level on the app means an individual infinite game)
    public class CategoryMultiplyData
    {
        /// <summary>
        /// SQLite.Net needs this parameterless constructor to build objects from stored rows. Keep
        /// it if other constructors are ever added.
        /// </summary>
        public CategoryMultiplyData()
        {
        }

        //Level is the primary key for each Multiplication object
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
