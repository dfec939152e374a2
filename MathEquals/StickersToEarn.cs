/*
 * Holds the fixed catalogue of stickers a player can earn, built once by the static constructor
 * and exposed through the static AllStickers list. Ids 1 to 17 are star milestones, 18 to 22 mark
 * finishing every level of one category, and 100 to 103 mark unlocking a category. Entries are
 * added in ascending id order, 26 in all.
 */
using System.Collections.Generic;

namespace MathEquals
{
	public class StickersToEarn
	{
		/// <summary>
		/// Public static field holding the list built below; every reader shares this one instance,
		/// so any change made to it is seen everywhere.
		/// </summary>
		public static List<Sticker> AllStickers;

		/// <summary>
		/// Runs once, before any static member is first used, so readers of AllStickers see the
		/// full list.
		/// </summary>
		static StickersToEarn ()
		{
			List<Sticker> list = new List<Sticker> ();
			// Id 1 rewards one game with the full 3 stars. Id 2 is 10 stars, and ids 3 to 17 step
			// from 25 up to 375 stars in steps of 25.
			list.Add (new Sticker () {
				StickerId = 1,
				Name = "3 stars - 1 game",
				Description = "Earned 3 stars in 1 game"
			});

			list.Add (new Sticker () {
				StickerId = 2,
				Name = "10 stars",
				Description = "Earned 10 stars"
			});

			list.Add (new Sticker () {
				StickerId = 3,
				Name = "25 stars",
				Description = "Earned 25 stars"
			});

			list.Add (new Sticker () {
				StickerId = 4,
				Name = "50 stars",
				Description = "Earned 50 stars"
			});

			list.Add (new Sticker () {
				StickerId = 5,
				Name = "75 stars",
				Description = "Earned 75 stars"
			});

			list.Add (new Sticker () {
				StickerId = 6,
				Name = "100 stars",
				Description = "Earned 100 stars"
			});

			list.Add (new Sticker () {
				StickerId = 7,
				Name = "125 stars",
				Description = "Earned 125 stars"
			});

			list.Add (new Sticker () {
				StickerId = 8,
				Name = "150 stars",
				Description = "Earned 150 stars"
			});

			list.Add (new Sticker () {
				StickerId = 9,
				Name = "175 stars",
				Description = "Earned 175 stars"
			});
				
			list.Add (new Sticker () {
				StickerId = 10,
				Name = "200 stars",
				Description = "Earned 200 stars"
			});

			list.Add (new Sticker () {
				StickerId = 11,
				Name = "225 stars",
				Description = "Earned 225 stars"
			});

			list.Add (new Sticker () {
				StickerId = 12,
				Name = "250 stars",
				Description = "Earned 250 stars"
			});

			list.Add (new Sticker () {
				StickerId = 13,
				Name = "275 stars",
				Description = "Earned 275 stars"
			});

			list.Add (new Sticker () {
				StickerId = 14,
				Name = "300 stars",
				Description = "Earned 300 stars"
			});

			list.Add (new Sticker () {
				StickerId =  15,
				Name = "325 stars",
				Description = "Earned 325 stars"
			});

			list.Add (new Sticker () {
				StickerId =  16,
				Name = "350 stars",
				Description = "Earned 350 stars"
			});

			list.Add (new Sticker () {
				StickerId = 17,
				Name = "All 375 stars",
				Description = "Earned all 375 stars"
			});

			// Completion stickers follow the category order Add, Subtract, Multiply, Divide,
			// Random.
			list.Add (new Sticker () {
				StickerId = 18,
				Name = "Category Add succeeded",
				Description = "Succeeded all levels for category Add"
			});

			list.Add (new Sticker () {
				StickerId = 19,
				Name = "Category Subtract succeeded",
				Description = "Succeeded all levels for category Subtract"
			});

			list.Add (new Sticker () {
				StickerId = 20,
				Name = "Category Multiply succeeded",
				Description = "Succeeded all levels for category Multiply"
			});

			list.Add (new Sticker () {
				StickerId = 21,
				Name = "Category Divide succeeded",
				Description = "Succeeded all levels for category Divide"
			});

			list.Add (new Sticker () {
				StickerId = 22,
				Name = "Category Random succeeded",
				Description = "Succeeded all levels for category Random"
			});

			// 100 means unlocked category
			list.Add (new Sticker () {
				StickerId = 100,
				Name = "Category Subtract unlocked",
				Description = "Unlocked levels for category Subtract"
			});

			// There is no unlock sticker for Add, so the unlock ids cover only the other four
			// categories, 100 to 103 in the same order.
			list.Add (new Sticker () {
				StickerId = 101,
				Name = "Category Multiply unlocked",
				Description = "Unlocked levels for category Multiply"
			});

			list.Add (new Sticker () {
				StickerId = 102,
				Name = "Category Divide unlocked",
				Description = "Unlocked levels for category Divide"
			});

			list.Add (new Sticker () {
				StickerId = 103,
				Name = "Category Random unlocked",
				Description = "Unlocked levels for category Random"
			});

			AllStickers = list;
		}

		/// <summary>
		/// Every member is static, so an instance built with this empty constructor carries no
		/// state of its own.
		/// </summary>
		public StickersToEarn ()
		{
		}

		/// <summary>
		/// Not assigned anywhere in this class, so it reads null until some caller sets it.
		/// </summary>
		public static string PathToLockImage { get; set; }

	}
}
