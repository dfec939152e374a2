/*
 * Works out which of 22 numbered sticker awards the player has earned, stores them, and reports
 * how many are new. NumberOfNewStickersUnlocked reads the stored award ids from App.LocalDB, then
 * runs twenty-two private checks in id order. Each check queries the database for one condition
 * and, when it holds, writes that sticker id back before returning true. Sticker 1 depends on
 * earning three stars in one game, stickers 2 to 17 on rising total-star thresholds, and stickers
 * 18 to 22 on every level of one game category having been played. The only shared state is the
 * database itself, which is read before the checks run and written by them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace MathEquals
{
  /// <summary>
  /// Holds no fields; every member is static and works only through App.LocalDB, so each call
  /// starts from whatever the database holds at that moment.
  /// </summary>
  public class StickerUnlockChecker
  {
    /// <summary>
    /// Returns how many awards this call newly unlocked: awards stored before the call do not
    /// count. The checks store the awards they pass, so calling this also persists awards.
    /// </summary>
    public async static Task<int> NumberOfNewStickersUnlocked()
    {
      // Read before any check runs, because the checks store ids themselves and would otherwise
      // make awards passed in this call look as if they were stored earlier.
      List<int> stickersBeforeCheck = await App.LocalDB.GetAllUnlockedStickersAsync();
      // Starts with every award id not stored before this call and removes each one whose check
      // passes, so the ids removed are the awards newly unlocked.
      List<int> ids = Enumerable.Range(1, 22).Except(stickersBeforeCheck).ToList();
      // Count of awards still locked at the start; for example, with ids 1 and 2 stored, this is
      // 22 - 2 = 20.
      int numberOfStickersNotUnlockedBefore = ids.Count;

      // Every check runs, in order, even after earlier ones fail, because each of stickers 1 to 17
      // writes its own unlock. List.Remove does nothing when the id is not in the list, so an award
      // stored before this call is not counted again.
      if (await StickerUnlockChecker.IsSticker1Unlocked()) { ids.Remove(1); }
      if (await StickerUnlockChecker.IsSticker2Unlocked()) { ids.Remove(2); }
      if (await StickerUnlockChecker.IsSticker3Unlocked()) { ids.Remove(3); }
      if (await StickerUnlockChecker.IsSticker4Unlocked()) { ids.Remove(4); }
      if (await StickerUnlockChecker.IsSticker5Unlocked()) { ids.Remove(5); }
      if (await StickerUnlockChecker.IsSticker6Unlocked()) { ids.Remove(6); }
      if (await StickerUnlockChecker.IsSticker7Unlocked()) { ids.Remove(7); }
      if (await StickerUnlockChecker.IsSticker8Unlocked()) { ids.Remove(8); }
      if (await StickerUnlockChecker.IsSticker9Unlocked()) { ids.Remove(9); }
      if (await StickerUnlockChecker.IsSticker10Unlocked()) { ids.Remove(10); }
      if (await StickerUnlockChecker.IsSticker11Unlocked()) { ids.Remove(11); }
      if (await StickerUnlockChecker.IsSticker12Unlocked()) { ids.Remove(12); }
      if (await StickerUnlockChecker.IsSticker13Unlocked()) { ids.Remove(13); }
      if (await StickerUnlockChecker.IsSticker14Unlocked()) { ids.Remove(14); }
      if (await StickerUnlockChecker.IsSticker15Unlocked()) { ids.Remove(15); }
      if (await StickerUnlockChecker.IsSticker16Unlocked()) { ids.Remove(16); }
      if (await StickerUnlockChecker.IsSticker17Unlocked()) { ids.Remove(17); }
      if (await StickerUnlockChecker.IsSticker18Unlocked()) { ids.Remove(18); }
      if (await StickerUnlockChecker.IsSticker19Unlocked()) { ids.Remove(19); }
      if (await StickerUnlockChecker.IsSticker20Unlocked()) { ids.Remove(20); }
      if (await StickerUnlockChecker.IsSticker21Unlocked()) { ids.Remove(21); }
      if (await StickerUnlockChecker.IsSticker22Unlocked()) { ids.Remove(22); }

      // Worked example: ids 1 and 2 were stored before, and checks 1, 2 and 3 pass. Only 3 is
      // removed, leaving 19, so the result is 20 - 19 = 1. The result ranges from 0 to the
      // starting count.
      return numberOfStickersNotUnlockedBefore - ids.Count;
    }

    private async static Task<bool> IsSticker1Unlocked()
    {
      // The only check based on a single game rather than on the star total; what counts as three
      // stars in one game is decided inside App.LocalDB.
      if (await App.LocalDB.DidEarned3StarsIn1Game())
      {
        // Stores the id whenever the condition holds, even when it was stored earlier; only the
        // caller's list decides whether the award counts as new.
        await App.LocalDB.UnlockNewStickerAsync(1);
        return true;
      }
      else return false;
    }

    private async static Task<bool> IsSticker2Unlocked()
    {
      // Each star check reads the total again rather than sharing one value, so the total is
      // queried sixteen times per NumberOfNewStickersUnlocked call.
      int number = await App.LocalDB.GetTotalNumberOfEarnedStars();
      // Thresholds for stickers 2 to 17 climb 10, 25, then 50 to 375 in steps of 25. A total of
      // 60, for example, passes stickers 2, 3 and 4 and fails sticker 5 onward.
      if (number >= 10)
      {
        await App.LocalDB.UnlockNewStickerAsync(2);
        return true;
      }
      else return false;
    }

    private async static Task<bool> IsSticker3Unlocked()
    {
      int number = await App.LocalDB.GetTotalNumberOfEarnedStars();
      if (number >= 25)
      {
        await App.LocalDB.UnlockNewStickerAsync(3);
        return true;
      }
      else return false;
    }

    private async static Task<bool> IsSticker4Unlocked()
    {
      int number = await App.LocalDB.GetTotalNumberOfEarnedStars();
      // From this sticker on, each threshold is 25 above the previous one, with sticker n needing
      // 25 * (n - 2) stars.
      if (number >= 50)
      {
        await App.LocalDB.UnlockNewStickerAsync(4);
        return true;
      }
      else return false;
    }

    private async static Task<bool> IsSticker5Unlocked()
    {
      int number = await App.LocalDB.GetTotalNumberOfEarnedStars();
      if (number >= 75)
      {
        await App.LocalDB.UnlockNewStickerAsync(5);
        return true;
      }
      else return false;
    }

    private async static Task<bool> IsSticker6Unlocked()
    {
      int number = await App.LocalDB.GetTotalNumberOfEarnedStars();
      if (number >= 100)
      {
        await App.LocalDB.UnlockNewStickerAsync(6);
        return true;
      }
      else return false;
    }

    private async static Task<bool> IsSticker7Unlocked()
    {
      int number = await App.LocalDB.GetTotalNumberOfEarnedStars();
      if (number >= 125)
      {
        await App.LocalDB.UnlockNewStickerAsync(7);
        return true;
      }
      else return false;
    }

    private async static Task<bool> IsSticker8Unlocked()
    {
      int number = await App.LocalDB.GetTotalNumberOfEarnedStars();
      if (number >= 150)
      {
        await App.LocalDB.UnlockNewStickerAsync(8);
        return true;
      }
      else return false;
    }

    private async static Task<bool> IsSticker9Unlocked()
    {
      int number = await App.LocalDB.GetTotalNumberOfEarnedStars();
      if (number >= 175)
      {
        await App.LocalDB.UnlockNewStickerAsync(9);
        return true;
      }
      else return false;
    }

    private async static Task<bool> IsSticker10Unlocked()
    {
      int number = await App.LocalDB.GetTotalNumberOfEarnedStars();
      if (number >= 200)
      {
        await App.LocalDB.UnlockNewStickerAsync(10);
        return true;
      }
      else return false;
    }

    private async static Task<bool> IsSticker11Unlocked()
    {
      int number = await App.LocalDB.GetTotalNumberOfEarnedStars();
      if (number >= 225)
      {
        await App.LocalDB.UnlockNewStickerAsync(11);
        return true;
      }
      else return false;
    }

    private async static Task<bool> IsSticker12Unlocked()
    {
      int number = await App.LocalDB.GetTotalNumberOfEarnedStars();
      if (number >= 250)
      {
        await App.LocalDB.UnlockNewStickerAsync(12);
        return true;
      }
      else return false;
    }

    private async static Task<bool> IsSticker13Unlocked()
    {
      int number = await App.LocalDB.GetTotalNumberOfEarnedStars();
      if (number >= 275)
      {
        await App.LocalDB.UnlockNewStickerAsync(13);
        return true;
      }
      else return false;
    }

    private async static Task<bool> IsSticker14Unlocked()
    {
      int number = await App.LocalDB.GetTotalNumberOfEarnedStars();
      if (number >= 300)
      {
        await App.LocalDB.UnlockNewStickerAsync(14);
        return true;
      }
      else return false;
    }

    private async static Task<bool> IsSticker15Unlocked()
    {
      int number = await App.LocalDB.GetTotalNumberOfEarnedStars();
      if (number >= 325)
      {
        await App.LocalDB.UnlockNewStickerAsync(15);
        return true;
      }
      else return false;
    }

    private async static Task<bool> IsSticker16Unlocked()
    {
      int number = await App.LocalDB.GetTotalNumberOfEarnedStars();
      if (number >= 350)
      {
        await App.LocalDB.UnlockNewStickerAsync(16);
        return true;
      }
      else return false;
    }

    private async static Task<bool> IsSticker17Unlocked()
    {
      int number = await App.LocalDB.GetTotalNumberOfEarnedStars();
      // Highest star threshold; a total of 375 or more passes all sixteen star checks in one call.
      if (number >= 375)
      {
        await App.LocalDB.UnlockNewStickerAsync(17);
        return true;
      }
      else return false;
    }

    private async static Task<bool> IsSticker18Unlocked()
    {
      // Stickers 18 to 22 are unlocked when every level of one category has been played.
      bool didWin = await App.LocalDB.DidPlayedAllLevelsForCategory(GameCategory.Add);

      // didWin is true only when the database reports that every Add level has been played;
      // stickers 19 to 22 repeat this pattern with Subtract, Multiply, Divide and Random.
      if (didWin)
      {
        await App.LocalDB.UnlockNewStickerAsync(18);
        return true;
      }
      else return false;
    }

    private async static Task<bool> IsSticker19Unlocked()
    {
      bool didWin = await App.LocalDB.DidPlayedAllLevelsForCategory(GameCategory.Subtract);

      if (didWin)
      {
        await App.LocalDB.UnlockNewStickerAsync(19);
        return true;
      }
      else return false;
    }

    private async static Task<bool> IsSticker20Unlocked()
    {
      bool didWin = await App.LocalDB.DidPlayedAllLevelsForCategory(GameCategory.Multiply);

      if (didWin)
      {
        await App.LocalDB.UnlockNewStickerAsync(20);
        return true;
      }
      else return false;
    }

    private async static Task<bool> IsSticker21Unlocked()
    {
      bool didWin = await App.LocalDB.DidPlayedAllLevelsForCategory(GameCategory.Divide);

      if (didWin)
      {
        await App.LocalDB.UnlockNewStickerAsync(21);
        return true;
      }
      else return false;
    }

    private async static Task<bool> IsSticker22Unlocked()
    {
      // Random is handled as a category of its own and is checked the same way as the four
      // arithmetic categories.
      bool didWin = await App.LocalDB.DidPlayedAllLevelsForCategory(GameCategory.Random);

      if (didWin)
      {
        // Last check; id 22 matches the upper end of Enumerable.Range(1, 22) in
        // NumberOfNewStickersUnlocked, so adding a sticker needs both a new check there and a
        // wider range.
        await App.LocalDB.UnlockNewStickerAsync(22);
        return true;
      }
      else return false;
    }
  }
}
