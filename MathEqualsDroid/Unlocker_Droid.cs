/*
 * Decides whether the full version is unlocked by reading a "FullVersion" string through
 * SharedPreferencesHelper. A stored value counts only if it equals true.ToString(), which is
 * "True". With nothing stored, an existing mathequals.db3 in the documents folder unlocks the game
 * and records the purchase. Otherwise "False" is stored, so later calls skip the file check. Any
 * exception gives false.
 */
using System;
using Android.Content;
using Android.Preferences;
using MathEquals;
using MathEquals.Droid;

using Xamarin.Forms;

[assembly: Dependency (typeof (Unlocker_Droid))]

namespace MathEquals.Droid
{
    public class Unlocker_Droid : IUnlocker
    {
        public Unlocker_Droid()
        {
        }

        public bool IsFullVersionPurchased()
        {
            try
            {
                var value = SharedPreferencesHelper.Instance().GetValueFromKeyChain("FullVersion");

                if (!String.IsNullOrEmpty(value))
                {
                    // The comparison is exact and case-sensitive, so a stored "true" in lower case
                    // counts as not purchased.
                    if (value.Equals(true.ToString()))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    if (System.IO.File.Exists(FileAccessHelper.GetLocalFilePath("mathequals.db3")))
                    {
                        SetFullVersionPurchased(); // For people who already own the game
                        return true;
                    }
                    else
                    {
                        SharedPreferencesHelper.Instance().SaveValueToKeyChain("FullVersion", false.ToString());
                        return false;
                    }
                }
            }
            catch
            {
                return false;
            }
        }

        public void SetFullVersionPurchased()
        {
            SharedPreferencesHelper.Instance().SaveValueToKeyChain("FullVersion", true.ToString());
        }
    }
}
