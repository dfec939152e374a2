/*
 * Decides whether a level in a game category may be played, using only the progress rows saved in
 * the local database through App.LocalDB. The categories form a chain: Add, Subtract, Multiply,
 * Divide, Random. A level above 1 opens when the same category has a row for the level just below
 * it. Level 1 of every category but Add opens when the category before it has a row for level 20.
 */
using System;
using System.Threading.Tasks;

namespace MathEquals
{
    public class LevelUnlockHelper
    {
        public LevelUnlockHelper()
        {
        }

        /// <summary>
        /// Awaits one database lookup at most, then returns the flag. For example, Multiply level 5
        /// looks up the Multiply row for level 4 and returns true only if it exists. Level 0 or a
        /// negative level falls into the else branches, so it is handled as a first level.
        /// </summary>
        public async static Task<Boolean> LevelIsUnlocked(GameCategory gameCategory, int level)
        {
            // A category's first level opens once this level of the category before it is finished.
            int levelToFinishInPreviousCategory = 20;

            // Starts false, so a missing row or a category matched by no branch below returns
            // false.
            Boolean isUnlocked = false;
            

            if (gameCategory == GameCategory.Add)
            {
                if(level >1)
                {
                    CategoryAddData categoryAddData = await App.LocalDB.GetCategoryAddDataWithLevelAsync(level - 1);

                    // Only the row's presence counts: StarsEarned and NumberOfTries are not read,
                    // so a row with zero stars still unlocks the next level.
                    if (categoryAddData != null)
                    {
                        isUnlocked = true;
                    }
                }
                else
                {
                    // Add heads the chain, so its first level needs nothing and is open from the
                    // start.
                    isUnlocked = true;
                }
            }else if (gameCategory == GameCategory.Subtract)
            {
                if(level > 1)
                {
                    CategorySubtractData categorySubtractData = await App.LocalDB.GetCategorySubtractDataWithLevelAsync(level - 1);

                    if (categorySubtractData != null)
                    {
                        isUnlocked = true;
                    }
                }
                else
                {
                    CategoryAddData categoryData = await App.LocalDB.GetCategoryAddDataWithLevelAsync(levelToFinishInPreviousCategory);

                    if (categoryData != null)
                    {
                        isUnlocked = true;
                    }
                }
            }else if (gameCategory == GameCategory.Multiply)
            {
                if(level > 1)
                {
                    CategoryMultiplyData gameData = await App.LocalDB.GetCategoryMultiplyDataWithLevelAsync(level - 1);
                    if (gameData != null)
                    {
                        isUnlocked = true;
                    }
                }
                else
                {
                    CategorySubtractData categoryData = await App.LocalDB.GetCategorySubtractDataWithLevelAsync(levelToFinishInPreviousCategory);

                    if (categoryData != null)
                    {
                        isUnlocked = true;
                    }
                }
            }else if(gameCategory == GameCategory.Divide)
            {
                if(level > 1)
                {
                    CategoryDivideData gameData = await App.LocalDB.GetCategoryDivideDataWithLevelAsync(level - 1);
                    if (gameData != null)
                    {
                        isUnlocked = true;
                    }
                }
                else
                {
                    CategoryMultiplyData categoryData = await App.LocalDB.GetCategoryMultiplyDataWithLevelAsync(levelToFinishInPreviousCategory);

                    if (categoryData != null)
                    {
                        isUnlocked = true;
                    }
                }
            }else if(gameCategory == GameCategory.Random)
            {
                if(level > 1)
                {
                    CategoryRandomData gameData = await App.LocalDB.GetCategoryRandomDataWithLevelAsync(level - 1);

                    if (gameData != null)
                    {
                        isUnlocked = true;
                    }
                }
                else
                {
                    // Random's first level waits on Divide level 20, the last link in the chain of
                    // categories.
                    CategoryDivideData categoryData = await App.LocalDB.GetCategoryDivideDataWithLevelAsync(levelToFinishInPreviousCategory);

                    if (categoryData != null)
                    {
                        isUnlocked = true;
                    }
                }
            }

            return isUnlocked;
        }
    }
}
