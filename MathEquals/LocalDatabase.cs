/*
 * Stores game progress in a local SQLite database: one table per arithmetic category holding a row
 * per level with stars and tries, plus a table of earned stickers. The constructor opens an async
 * connection and creates the tables, and every read or write then goes through that connection.
 * Level rows are also cached in five static lists shared by all instances. RenewData and the star
 * statistics refill these lists from the tables via App.LocalDB, the per-level lookups fill a list
 * only while it is null, and SaveStarsForLevel refreshes a list before it updates a row. The
 * sticker methods read the sticker table afresh on each call, and all but one of them swallow
 * database errors.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using SQLite.Net.Async;
using Xamarin.Forms;
using SQLite.Net.Interop;
using SQLite.Net;

namespace MathEquals
{
    public class LocalDatabase
    {
        #region dbDatas
        /// <summary>
        /// Static, so one cached snapshot per table is shared by every LocalDatabase instance. Each
        /// list stays null until a refresh or lookup fills it, and it is replaced as a whole rather
        /// than merged. The objects in a list are the ones that lookups hand out and that
        /// SaveStarsForLevel changes and writes back.
        /// </summary>
        static List<CategoryAddData> CategoryAddDataWithLevelList;
        static List<CategorySubtractData> CategorySubtractDataWithLevelList;
        static List<CategoryMultiplyData> CategoryMultiplyDataWithLevelList;
        static List<CategoryDivideData> CategoryDivideDataWithLevelList;
        static List<CategoryRandomData> CategoryRandomDataWithLevelList;
        #endregion

        /// <summary>
        /// Per-instance async connection, set once in the constructor and used by every query and
        /// write in this class.
        /// </summary>
        SQLiteAsyncConnection dbConn;

        public string StatusMessage { get; set; }

        public LocalDatabase(ISQLitePlatform sqlitePlatform, string dbPath)
        {
            if (dbConn == null)
            {
                // The factory builds a locking connection for dbPath; the async connection calls
                // it to get the connection that queries run on. The false argument turns off
                // storing DateTime values as ticks, which affects how Sticker.EarnDate is written.
                Func<SQLiteConnectionWithLock> connectionFunction = () =>
                {
                    return new SQLiteConnectionWithLock(sqlitePlatform, new SQLiteConnectionString(dbPath, false));
                };
                dbConn = new SQLiteAsyncConnection(connectionFunction);
                // The constructor waits for table creation, so the tables exist before the first
                // query and a creation error is thrown here; CreateTable keeps existing tables and
                // rows.
                dbConn.CreateTableAsync<CategoryAddData>().Wait();
                dbConn.CreateTableAsync<CategorySubtractData>().Wait();
                dbConn.CreateTableAsync<CategoryMultiplyData>().Wait();
                dbConn.CreateTableAsync<CategoryDivideData>().Wait();
                dbConn.CreateTableAsync<CategoryRandomData>().Wait();
                // The sticker table is created alongside the five level tables, so the sticker
                // methods can also assume it exists.
                dbConn.CreateTableAsync<Sticker>().Wait();
            }
        }

        #region public methods

        /// <summary>
        /// Aktualisiert die Daten für die angegebene Kategorie und überschreibt die jeweilige statische Liste.
        /// </summary>
        /// <returns>The data.</returns>
        /// <param name="gameCategory">Game category.</param>
        public async Task RenewData(GameCategory gameCategory)
        {
            #region Daten mit Sternen holen

            //  Get List of CategoryDatas

            if (gameCategory == GameCategory.Add)
            {
                // The refresh goes through App.LocalDB rather than this instance's own connection,
                // and the result replaces the whole static list. A category that matches none of
                // the five branches leaves every list unchanged.
                CategoryAddDataWithLevelList = await App.LocalDB.GetAllCategoryAddDataAsync();
            }

            else if (gameCategory == GameCategory.Subtract)
            {
                CategorySubtractDataWithLevelList = await App.LocalDB.GetAllCategorySubtractDataAsync();
            }

            else if (gameCategory == GameCategory.Multiply)
            {
                CategoryMultiplyDataWithLevelList = await App.LocalDB.GetAllCategoryMultiplyDataAsync();
            }

            else if (gameCategory == GameCategory.Divide)
            {
                CategoryDivideDataWithLevelList = await App.LocalDB.GetAllCategoryDivideDataAsync();
            }

            else if (gameCategory == GameCategory.Random)
            {
                CategoryRandomDataWithLevelList = await App.LocalDB.GetAllCategoryRandomDataAsync();
            }
            #endregion
        }

        /// <summary>
        /// Speichert die Anzahl der Sterne für ein Level der angegebenen Kategorie.
        /// </summary>
        /// <param name="level">Level.</param>
        /// <param name="starsEarned">Stars earned.</param>
        /// <param name="tries">Tries.</param>
        public async Task SaveStarsForLevel(GameCategory gameCategory, int level, int starsEarned, int tries)
        {
            #region Hole aktuelle Daten

            // Refreshing first means the search below sees the rows currently stored, so the star
            // comparison runs against the saved best value rather than an older cached one.
            await App.LocalDB.RenewData(gameCategory);

            #endregion

            // The five branches repeat the same steps, each with its own row type, list and table,
            // so a change to the saving rules has to be made in every branch. A category outside
            // the five saves nothing, although the refresh above still runs.
            if (gameCategory == GameCategory.Add)
            {
                CategoryAddData dataToSave = null;

                // The level's row is updated, or created when the level is won for the first time.
                // With duplicate levels the last match wins.
                foreach (var categoryAddData in CategoryAddDataWithLevelList)
                {
                    if (categoryAddData.Level == level)
                    {
                        dataToSave = categoryAddData;
                    }
                }

                // No row exists yet for this level, so a new object is built with only Level set.
                // Its StarsEarned starts at whatever the data class gives it, and the comparison
                // below raises it to the earned value.
                if (dataToSave == null)
                {
                    dataToSave = new CategoryAddData { Level = level };
                }

                if (dataToSave != null)
                {
                    // Setze nur neuen Wert, wenn neue Anzahl größer ist als in der DB
                    if (dataToSave.StarsEarned < starsEarned)
                    {
                        dataToSave.StarsEarned = starsEarned;
                    }

                    // Tries are overwritten, not kept as a maximum or added up. For example, a
                    // stored row with 2 stars and 5 tries, saved again with starsEarned 1 and
                    // tries 3, ends with 2 stars and 3 tries.
                    dataToSave.NumberOfTries = tries;

                    // InsertOrReplace matches rows by the table's primary key. A cached object
                    // carries its stored key and replaces its row. Whether a newly built object
                    // updates or adds a row depends on how the key is declared in the data class.
                    // A level saved for the first time is not added to the cached list, so a
                    // per-level lookup on an already loaded list misses it until the next refresh.
                    await dbConn.InsertOrReplaceAsync(dataToSave);

                    // Debug output only; it shows the values after the max rule and the tries
                    // overwrite.
                    Debug.WriteLine("Level: " + dataToSave.Level + " - Stars: " + dataToSave.StarsEarned + " - Tries: " + dataToSave.NumberOfTries);
                }
            }

            else if (gameCategory == GameCategory.Subtract)
            {
                // Same steps as the Add branch, applied to the subtract table and its cached list.
                CategorySubtractData dataToSave = null;

                foreach (var categorySubtractData in CategorySubtractDataWithLevelList)
                {
                    if (categorySubtractData.Level == level)
                    {
                        dataToSave = categorySubtractData;
                    }
                }

                if (dataToSave == null)
                {
                    dataToSave = new CategorySubtractData { Level = level };
                }

                if (dataToSave != null)
                {
                    // Setze nur neuen Wert, wenn neue Anzahl größer ist als in der DB
                    if (dataToSave.StarsEarned < starsEarned)
                    {
                        dataToSave.StarsEarned = starsEarned;
                    }

                    dataToSave.NumberOfTries = tries;

                    await dbConn.InsertOrReplaceAsync(dataToSave);

                    Debug.WriteLine("Level: " + dataToSave.Level + " - Stars: " + dataToSave.StarsEarned + " - Tries: " + dataToSave.NumberOfTries);
                }
            }

            else if (gameCategory == GameCategory.Multiply)
            {
                // Same steps as the Add branch, applied to the multiply table and its cached list.
                CategoryMultiplyData dataToSave = null;

                foreach (var categoryMultiplyData in CategoryMultiplyDataWithLevelList)
                {
                    if (categoryMultiplyData.Level == level)
                    {
                        dataToSave = categoryMultiplyData;
                    }
                }

                if (dataToSave == null)
                {
                    dataToSave = new CategoryMultiplyData { Level = level };
                }

                if (dataToSave != null)
                {
                    // Setze nur neuen Wert, wenn neue Anzahl größer ist als in der DB
                    if (dataToSave.StarsEarned < starsEarned)
                    {
                        dataToSave.StarsEarned = starsEarned;
                    }

                    dataToSave.NumberOfTries = tries;

                    await dbConn.InsertOrReplaceAsync(dataToSave);

                    Debug.WriteLine("Level: " + dataToSave.Level + " - Stars: " + dataToSave.StarsEarned + " - Tries: " + dataToSave.NumberOfTries);
                }
            }

            else if (gameCategory == GameCategory.Divide)
            {
                // Same steps as the Add branch, applied to the divide table and its cached list.
                CategoryDivideData dataToSave = null;

                foreach (var categoryDivideData in CategoryDivideDataWithLevelList)
                {
                    if (categoryDivideData.Level == level)
                    {
                        dataToSave = categoryDivideData;
                    }
                }

                if (dataToSave == null)
                {
                    dataToSave = new CategoryDivideData { Level = level };
                }

                if (dataToSave != null)
                {
                    // Setze nur neuen Wert, wenn neue Anzahl größer ist als in der DB
                    if (dataToSave.StarsEarned < starsEarned)
                    {
                        dataToSave.StarsEarned = starsEarned;
                    }

                    dataToSave.NumberOfTries = tries;

                    await dbConn.InsertOrReplaceAsync(dataToSave);

                    Debug.WriteLine("Level: " + dataToSave.Level + " - Stars: " + dataToSave.StarsEarned + " - Tries: " + dataToSave.NumberOfTries);
                }
            }

            else if (gameCategory == GameCategory.Random)
            {
                // Same steps as the Add branch, applied to the random table and its cached list.
                CategoryRandomData dataToSave = null;

                foreach (var categoryRandomData in CategoryRandomDataWithLevelList)
                {
                    if (categoryRandomData.Level == level)
                    {
                        dataToSave = categoryRandomData;
                    }
                }

                if (dataToSave == null)
                {
                    dataToSave = new CategoryRandomData { Level = level };
                }

                if (dataToSave != null)
                {
                    // Setze nur neuen Wert, wenn neue Anzahl größer ist als in der DB
                    if (dataToSave.StarsEarned < starsEarned)
                    {
                        dataToSave.StarsEarned = starsEarned;
                    }

                    dataToSave.NumberOfTries = tries;

                    await dbConn.InsertOrReplaceAsync(dataToSave);

                    Debug.WriteLine("Level: " + dataToSave.Level + " - Stars: " + dataToSave.StarsEarned + " - Tries: " + dataToSave.NumberOfTries);
                }
            }
        }

        #endregion

        #region Get-Methoden

        #region Category Add

        /// <summary>
        /// Gibt alle Kategorie-Addieren-Datensätze zurück
        /// </summary>
        /// <returns>The all CategoryAddData.</returns>
        public async Task<List<CategoryAddData>> GetAllCategoryAddDataAsync()
        {
            // Reads the whole table on every call and returns a new list. It does not touch the
            // static cache itself; callers such as RenewData store the result there.
            return await dbConn.Table<CategoryAddData>().ToListAsync();
        }

        /// <summary>
        /// Gibt den Kategorie-Addieren-Datensatz für das angegebene Level zurück
        /// </summary>
        /// <returns>The category add data with level async.</returns>
        /// <param name="level">Level.</param>
        public async Task<CategoryAddData> GetCategoryAddDataWithLevelAsync(int level)
        {
            // If CategoryDataList is null, create it with data from database
            if (CategoryAddDataWithLevelList == null)
            {
                // The database is read only while the list is null. After that, the cached list is
                // reused until RenewData or one of the star statistics replaces it.
                await RenewData(GameCategory.Add);
            }

            // Returns the first row whose Level matches. When several rows share a level,
            // SaveStarsForLevel instead picks the last one, so the two can see different rows.
            foreach (var x in CategoryAddDataWithLevelList)
            {
                if (x.Level == level)
                {
                    return x;
                }
            }

            // Null means no cached row has this level, for example a level never saved, or one
            // first saved after this list was loaded.
            return null;
        }

        #endregion

        #region Category Subtract

        /// <summary>
        /// Gibt alle Kategorie-Subtrahieren-Datensätze zurück
        /// </summary>
        /// <returns>The all CategorySubtractData.</returns>
        public async Task<List<CategorySubtractData>> GetAllCategorySubtractDataAsync()
        {
            // Full read of the subtract table, not cached here.
            return await dbConn.Table<CategorySubtractData>().ToListAsync();
        }

        /// <summary>
        /// Gibt den Kategorie-Subtrahieren-Datensatz für das angegebene Level zurück
        /// </summary>
        /// <returns>The category subtract data with level async.</returns>
        /// <param name="level">Level.</param>
        public async Task<CategorySubtractData> GetCategorySubtractDataWithLevelAsync(int level)
        {
            // If CategorySubtractDataList is null, create it with data from database
            if (CategorySubtractDataWithLevelList == null)
            {
                // Loads the subtract cache only on first use, the same as the Add lookup.
                await RenewData(GameCategory.Subtract);
            }

            foreach (var x in CategorySubtractDataWithLevelList)
            {
                if (x.Level == level)
                {
                    return x;
                }
            }

            // Null when the level has no row in the cached subtract list.
            return null;
        }

        #endregion

        #region Category Multiply

        /// <summary>
        /// Gibt alle Kategorie-Multiplizieren-Datensätze zurück
        /// </summary>
        /// <returns>The all CategoryMultiplyData.</returns>
        public async Task<List<CategoryMultiplyData>> GetAllCategoryMultiplyDataAsync()
        {
            // Full read of the multiply table, not cached here.
            return await dbConn.Table<CategoryMultiplyData>().ToListAsync();
        }

        /// <summary>
        /// Gibt den Kategorie-Multiplizieren-Datensatz für das angegebene Level zurück
        /// </summary>
        /// <returns>The category multiply data with level async.</returns>
        /// <param name="level">Level.</param>
        public async Task<CategoryMultiplyData> GetCategoryMultiplyDataWithLevelAsync(int level)
        {
            // If CategoryDataList is null, create it with data from database
            if (CategoryMultiplyDataWithLevelList == null)
            {
                // Loads the multiply cache only on first use.
                await RenewData(GameCategory.Multiply);
            }

            foreach (var x in CategoryMultiplyDataWithLevelList)
            {
                if (x.Level == level)
                {
                    return x;
                }
            }

            // Null when the level has no row in the cached multiply list.
            return null;
        }

        #endregion

        #region Category Divide

        /// <summary>
        /// Gibt alle Kategorie-Dividieren-Datensätze zurück
        /// </summary>
        /// <returns>The all CategoryDivideData.</returns>
        public async Task<List<CategoryDivideData>> GetAllCategoryDivideDataAsync()
        {
            // Full read of the divide table, not cached here.
            return await dbConn.Table<CategoryDivideData>().ToListAsync();
        }

        /// <summary>
        /// Gibt den Kategorie-Dividieren-Datensatz für das angegebene Level zurück
        /// </summary>
        /// <returns>The category divide data with level async.</returns>
        /// <param name="level">Level.</param>
        public async Task<CategoryDivideData> GetCategoryDivideDataWithLevelAsync(int level)
        {
            // If CategoryDataList is null, create it with data from database
            if (CategoryDivideDataWithLevelList == null)
            {
                // Loads the divide cache only on first use.
                await RenewData(GameCategory.Divide);
            }

            foreach (var x in CategoryDivideDataWithLevelList)
            {
                if (x.Level == level)
                {
                    return x;
                }
            }

            // Null when the level has no row in the cached divide list.
            return null;
        }

        #endregion

        #region Category Random

        /// <summary>
        /// Gibt alle Kategorie-Zufall-Datensätze zurück
        /// </summary>
        /// <returns>The all CategoryRandomData.</returns>
        public async Task<List<CategoryRandomData>> GetAllCategoryRandomDataAsync()
        {
            // Full read of the random table, not cached here.
            return await dbConn.Table<CategoryRandomData>().ToListAsync();
        }

        /// <summary>
        /// Gibt den Kategorie-Zufall-Datensatz für das angegebene Level zurück
        /// </summary>
        /// <returns>The category random data with level async.</returns>
        /// <param name="level">Level.</param>
        public async Task<CategoryRandomData> GetCategoryRandomDataWithLevelAsync(int level)
        {
            // If CategoryDataList is null, create it with data from database
            if (CategoryRandomDataWithLevelList == null)
            {
                // Loads the random cache only on first use.
                await RenewData(GameCategory.Random);
            }

            foreach (var x in CategoryRandomDataWithLevelList)
            {
                if (x.Level == level)
                {
                    return x;
                }
            }

            // Null when the level has no row in the cached random list.
            return null;
        }

        #endregion

        #endregion

        #region Stickers

        /// <summary>
        /// Stores a sticker as newly earned with the current local time; a sticker already stored
        /// keeps its first earn date and its "new" state.
        /// </summary>
        public async Task UnlockNewStickerAsync(int stickerId)
        {
            // If this check fails on a database error it reports false, and the method then goes
            // on to try the insert.
            if (await IsStickerUnlocked(stickerId))
            {
                return;
            }

            // Any exception from building or writing the row is swallowed, so the caller cannot
            // tell whether the sticker was stored.
            try
            {
                var newSticker = new Sticker();
                newSticker.StickerId = stickerId;
                newSticker.EarnDate = DateTime.Now;
                newSticker.IsNew = true;

                await dbConn.InsertOrReplaceAsync(newSticker);
            }
            catch
            {
            }
        }

        /// <summary>
        /// The flag is cleared on the caller's object before the write, so that object reads as not
        /// new even if the write fails and the error is swallowed. The stored row is found through
        /// the object's primary key, so the object should come from the table, for example from
        /// GetUnlockedSticker.
        /// </summary>
        public async Task SetStickerIsNotNewAnymore(Sticker stickerToUpdate)
        {
            stickerToUpdate.IsNew = false;

            try
            {
                await dbConn.InsertOrReplaceAsync(stickerToUpdate);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns the StickerId of every stored row in the order the query yields them, or an
        /// empty list when none are stored. Unlike the other sticker methods, it lets database
        /// errors reach the caller.
        /// </summary>
        public async Task<List<int>> GetAllUnlockedStickersAsync()
        {
            var allStickers = await dbConn.Table<Sticker>().ToListAsync();

            List<int> allUnlockedStickers = new List<int>();

            foreach (var sticker in allStickers)
            {
                allUnlockedStickers.Add(sticker.StickerId);
            }

            return allUnlockedStickers;
        }

        /// <summary>
        /// The whole sticker table is loaded and scanned to the end, without a keyed query. A read
        /// error returns false, so a failed read looks the same as a locked sticker.
        /// </summary>
        public async Task<bool> IsStickerUnlocked(int stickerId)
        {
            try
            {
                var allStickers = await dbConn.Table<Sticker>().ToListAsync();

                bool isStickerUnlocked = false;

                foreach (var sticker in allStickers)
                {
                    if (sticker.StickerId == stickerId)
                    {
                        isStickerUnlocked = true;
                    }
                }

                return isStickerUnlocked;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the first stored row with this id. It returns null both when no such row exists
        /// and when the read fails.
        /// </summary>
        public async Task<Sticker> GetUnlockedSticker(int stickerId)
        {
            try
            {
                var allStickers = await dbConn.Table<Sticker>().ToListAsync();

                foreach (var sticker in allStickers)
                {
                    if (sticker.StickerId == stickerId)
                    {
                        return sticker;
                    }
                }

                return null;
            }
            catch
            {
                return null;
            }
        }

        #endregion

        #region Stars

        /// <summary>
        /// Überprüft, ob in mindestens einem Level 3 Sterne erspielt wurden. 
        /// </summary>
        /// <returns><c>true</c>, wenn in mindestens einem Level 3 Sterne erspeilt wurden, <c>false</c> andererseits.</returns>
        public async Task<bool> DidEarned3StarsIn1Game()
        {
            // Renew all CategoryDatas
            CategoryAddDataWithLevelList = await App.LocalDB.GetAllCategoryAddDataAsync();
            // All five static lists are replaced here, so this statistic also refreshes the caches
            // that the per-level lookups use.
            CategorySubtractDataWithLevelList = await App.LocalDB.GetAllCategorySubtractDataAsync();
            CategoryMultiplyDataWithLevelList = await App.LocalDB.GetAllCategoryMultiplyDataAsync();
            CategoryDivideDataWithLevelList = await App.LocalDB.GetAllCategoryDivideDataAsync();
            CategoryRandomDataWithLevelList = await App.LocalDB.GetAllCategoryRandomDataAsync();

            // Überprüfung : in mindestens einem Level 3 Sterne erspielt?
            if (CategoryAddDataWithLevelList != null)
            {
                foreach (var x in CategoryAddDataWithLevelList)
                {
                    // Only exactly 3 counts. SaveStarsForLevel keeps the highest value it is given
                    // without any cap, so a stored value above 3 would not satisfy this test.
                    if (x.StarsEarned == 3)
                    {
                        return true;
                    }
                }
            }

            if (CategorySubtractDataWithLevelList != null)
            {
                foreach (var x in CategorySubtractDataWithLevelList)
                {
                    if (x.StarsEarned == 3)
                    {
                        return true;
                    }
                }
            }

            if (CategoryMultiplyDataWithLevelList != null)
            {
                foreach (var x in CategoryMultiplyDataWithLevelList)
                {
                    if (x.StarsEarned == 3)
                    {
                        return true;
                    }
                }
            }

            if (CategoryDivideDataWithLevelList != null)
            {
                foreach (var x in CategoryDivideDataWithLevelList)
                {
                    if (x.StarsEarned == 3)
                    {
                        return true;
                    }
                }
            }

            if (CategoryRandomDataWithLevelList != null)
            {
                foreach (var x in CategoryRandomDataWithLevelList)
                {
                    if (x.StarsEarned == 3)
                    {
                        return true;
                    }
                }
            }

            // Reached when no row in any of the five tables holds exactly 3 stars, including when
            // all tables are empty.
            return false;
        }

        /// <summary>
        /// Gibt die Anzahl aller erspielten Sterne zurück
        /// </summary>
        /// <returns>Anzahl erspielte Sterne.</returns>
        public async Task<int> GetTotalNumberOfEarnedStars()
        {
            // Sums StarsEarned over every row of all five tables. Each row holds a level's best
            // result, so for example Add rows with 3 and 2 stars and one Divide row with 1 star
            // give 6.
            int starsEarned = 0;

            // Renew all CategoryDatas
            CategoryAddDataWithLevelList = await App.LocalDB.GetAllCategoryAddDataAsync();
            // As in the three-star check, refilling all five lists here also refreshes the
            // per-level lookup caches.
            CategorySubtractDataWithLevelList = await App.LocalDB.GetAllCategorySubtractDataAsync();
            CategoryMultiplyDataWithLevelList = await App.LocalDB.GetAllCategoryMultiplyDataAsync();
            CategoryDivideDataWithLevelList = await App.LocalDB.GetAllCategoryDivideDataAsync();
            CategoryRandomDataWithLevelList = await App.LocalDB.GetAllCategoryRandomDataAsync();

            // Zähle alle vergebenen Sterne zusammen
            if (CategoryAddDataWithLevelList != null)
            {
                foreach (var x in CategoryAddDataWithLevelList)
                {
                    starsEarned += x.StarsEarned;
                }
            }

            if (CategorySubtractDataWithLevelList != null)
            {
                foreach (var x in CategorySubtractDataWithLevelList)
                {
                    starsEarned += x.StarsEarned;
                }
            }


            if (CategoryMultiplyDataWithLevelList != null)
            {
                foreach (var x in CategoryMultiplyDataWithLevelList)
                {
                    starsEarned += x.StarsEarned;
                }
            }


            if (CategoryDivideDataWithLevelList != null)
            {
                foreach (var x in CategoryDivideDataWithLevelList)
                {
                    starsEarned += x.StarsEarned;
                }
            }


            if (CategoryRandomDataWithLevelList != null)
            {
                foreach (var x in CategoryRandomDataWithLevelList)
                {
                    starsEarned += x.StarsEarned;
                }
            }


            // Zero when no level has been saved in any category.
            return starsEarned;
        }

        /// <summary>
        /// Überprüft, ob alle Levels einer bestimmten Kategorie gespielt wurden.
        /// </summary>
        /// <returns><c>true</c>, wenn alle gespielt, <c>false</c> andererseits.</returns>
        /// <param name="gameCategory">Game category.</param>
        public async Task<bool> DidPlayedAllLevelsForCategory(GameCategory gameCategory)
        {
            // Renew datas
            await RenewData(gameCategory);

            // Count the total number of levels
            int count = 0;

            // Counts the rows in the refreshed list for the chosen category. Each call to
            // SaveStarsForLevel for a new level leaves a row, whatever stars were earned. A
            // category outside the five leaves count at 0.
            if (gameCategory == GameCategory.Add)
            {
                if (CategoryAddDataWithLevelList != null)
                {
                    foreach (var x in CategoryAddDataWithLevelList)
                    {
                        count++;
                    }
                }
            }
            else if (gameCategory == GameCategory.Subtract)
            {
                if (CategorySubtractDataWithLevelList != null)
                {
                    foreach (var x in CategorySubtractDataWithLevelList)
                    {
                        count++;
                    }
                }
            }
            else if (gameCategory == GameCategory.Multiply)
            {
                if (CategoryMultiplyDataWithLevelList != null)
                {
                    foreach (var x in CategoryMultiplyDataWithLevelList)
                    {
                        count++;
                    }
                }
            }
            else if (gameCategory == GameCategory.Divide)
            {
                if (CategoryDivideDataWithLevelList != null)
                {
                    foreach (var x in CategoryDivideDataWithLevelList)
                    {
                        count++;
                    }
                }
            }
            else if (gameCategory == GameCategory.Random)
            {
                if (CategoryRandomDataWithLevelList != null)
                {
                    foreach (var x in CategoryRandomDataWithLevelList)
                    {
                        count++;
                    }
                }
            }

            // Rows are counted, not distinct levels. The result is true once the category's table
            // holds 25 or more rows, so 24 rows give false and 25 give true.
            if (count >= 25)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion

    }
}
