// The device program: it plays the Android phone that runs the app. It starts the activity
// marked MainLauncher as Android's launcher does, runs the app's main thread, shows the current
// page as text after each command once the app is idle, and takes typed taps.
using System;
using System.Collections.Generic;
using Stopwatch = System.Diagnostics.Stopwatch;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.OS;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;

namespace MathEquals.Device
{
    static class Program
    {
        class Entry
        {
            public string Text;
            public Action Tap;
        }

        static readonly List<Entry> Entries = new List<Entry>();

        static int Main(string[] args)
        {
            Looper.MainLooper.Prepare();
            // The app's data folder, where the app keeps its database and preferences.
            Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments, Environment.SpecialFolderOption.Create);
            var app = Assembly.Load("MathEqualsDroid");
            // Only the first type found with MainLauncher set is started. Android gives every
            // activity marked as a launcher its own icon.
            var launcher = app.GetTypes().First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            Looper.MainLooper.Post(() => Activity.Launch(launcher));
            try
            {
                RunUntilIdle();
                PrintScreen();
                string line;
                while ((line = Console.ReadLine()) != null)
                {
                    line = line.Trim();
                    if (line.Length == 0)
                        continue;
                    Console.WriteLine("> " + line);
                    if (line == "quit")
                        break;
                    Execute(line);
                    RunUntilIdle();
                    PrintScreen();
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("FATAL EXCEPTION: " + e);
                return 1;
            }
            return 0;
        }

        static void Execute(string command)
        {
            if (command == "sleep")
                Activity.Foreground.MoveToBackground();
            else if (command == "resume")
                Activity.Foreground.MoveToForeground();
            else if (command.StartsWith("tap "))
            {
                string what = command.Substring(4).Trim();
                Entry entry = int.TryParse(what, out int number)
                    ? (number >= 1 && number <= Entries.Count ? Entries[number - 1] : null)
                    : Entries.FirstOrDefault(e => string.Equals(e.Text, what, StringComparison.OrdinalIgnoreCase))
                      ?? Entries.FirstOrDefault(e => e.Text.IndexOf(what, StringComparison.OrdinalIgnoreCase) >= 0);
                if (entry == null)
                    Console.WriteLine("nothing to tap: " + what);
                else
                    entry.Tap();
            }
            else
                Console.WriteLine("commands: tap N, tap TEXT, sleep, resume, quit");
        }

        /// <summary>
        /// Runs the main thread until the app is idle: nothing queued, no animation running and
        /// no handler of the app still waiting, but for those waiting on an open dialog.
        /// </summary>
        static void RunUntilIdle()
        {
            var clock = Stopwatch.StartNew();
            // Unlike a device, this run stops after 30 seconds or three layout passes, even if the
            // app still has work queued. The next command then runs on top of that work.
            for (int pass = 0; pass < 3 && clock.Elapsed.TotalSeconds < 30; pass++)
            {
                bool worked = false;
                bool shownWhileWaiting = false;
                var quietSince = clock.Elapsed;
                while (clock.Elapsed.TotalSeconds < 30)
                {
                    if (Looper.MainLooper.RunOnce(5))
                    {
                        worked = true;
                        quietSince = clock.Elapsed;
                    }
                    else if (Looper.MainLooper.PendingOperations > Forms.Dialogs.Count)
                    {
                        // The app waits on its own pause (such as a wrong pair still showing):
                        // the screen is shown as it stands, once, while it waits.
                        worked = true;
                        if (!shownWhileWaiting && (clock.Elapsed - quietSince).TotalMilliseconds > 200 && FormsApplicationActivity.CurrentPage != null)
                        {
                            shownWhileWaiting = true;
                            FormsApplicationActivity.LayoutCurrentPage();
                            PrintScreen("--- waiting");
                        }
                    }
                    else if ((clock.Elapsed - quietSince).TotalMilliseconds > 30)
                        break;
                }
                if (pass > 0 && !worked)
                    break;
                FormsApplicationActivity.LayoutCurrentPage();
            }
        }

        static void PrintScreen(string closingLine = "---")
        {
            Entries.Clear();
            var lines = new List<string>();
            var dialog = Forms.Dialogs.FirstOrDefault();
            if (dialog is AlertArguments alert)
            {
                lines.Add("--- Alert: " + alert.Title);
                lines.Add(OneLine(alert.Message));
                if (alert.Accept != null)
                    AddEntry(lines, alert.Accept, () => Answer(alert, () => alert.SetResult(true)));
                if (alert.Cancel != null)
                    AddEntry(lines, alert.Cancel, () => Answer(alert, () => alert.SetResult(false)));
            }
            else if (dialog is ActionSheetArguments sheet)
            {
                lines.Add("--- Action sheet: " + sheet.Title);
                foreach (var button in new[] { sheet.Destruction }.Concat(sheet.Buttons).Concat(new[] { sheet.Cancel }).Where(b => b != null))
                    AddEntry(lines, button, () => Answer(sheet, () => sheet.SetResult(button)));
            }
            else if (FormsApplicationActivity.CurrentPage is Page page)
            {
                lines.Add("--- " + page.GetType().Name);
                Walk(page, lines);
            }
            Console.WriteLine(string.Join(Environment.NewLine, lines));
            Console.WriteLine(closingLine);
        }

        static void Answer(object dialog, Action setResult)
        {
            Forms.Dialogs.Remove(dialog);
            setResult();
        }

        static void AddEntry(List<string> lines, string text, Action tap)
        {
            Entries.Add(new Entry { Text = text, Tap = tap });
            lines.Add("[" + Entries.Count + "] " + text);
        }

        static string OneLine(string text)
        {
            return string.Join(" ", (text ?? string.Empty).Split(new[] { '\n', ' ' }, StringSplitOptions.RemoveEmptyEntries));
        }

        static bool Shown(Element element)
        {
            // A view rotated edge-on, at 90 or 270 degrees about X or Y, counts as hidden, because
            // a screen would draw it with no width.
            return !(element is VisualElement view)
                || (view.IsVisible && view.Opacity > 0 && Math.Abs(view.RotationY) % 180 != 90 && Math.Abs(view.RotationX) % 180 != 90);
        }

        static IEnumerable<Element> Children(Element element)
        {
            if (element is TableView table)
                return table.Root.SelectMany(section => section).Cast<Element>();
            return ((IElementController)element).LogicalChildren;
        }

        static string ImageName(Image image)
        {
            string file = (image.Source as FileImageSource)?.File;
            return string.IsNullOrEmpty(file) ? null : System.IO.Path.GetFileNameWithoutExtension(file);
        }

        /// <summary>What a view shows: its visible texts, then its visible images in brackets.</summary>
        static string Describe(Element element, Element leaveOut)
        {
            var texts = new List<string>();
            var images = new List<string>();
            void Collect(Element e)
            {
                if (e == leaveOut || !Shown(e))
                    return;
                if (e is Label label && !string.IsNullOrEmpty(label.Text))
                    texts.Add(OneLine(label.Text));
                else if (e is Button button && !string.IsNullOrEmpty(button.Text))
                    texts.Add(OneLine(button.Text));
                else if (e is Image image && ImageName(image) != null)
                    images.Add(ImageName(image));
                foreach (var child in Children(e))
                    Collect(child);
            }
            Collect(element);
            string description = string.Join(element is ViewCell ? " | " : " ", texts);
            if (images.Count > 0)
                description = (description + " [" + string.Join(" ", images) + "]").Trim();
            return description;
        }

        static TapGestureRecognizer TapOf(Element element)
        {
            return (element as View)?.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault();
        }

        /// <summary>
        /// Lists the page: a thing that takes a tap is a numbered entry (a button by its text; an
        /// icon, a transparent button or a tap-only image laid over other views, by what those
        /// show; a view with a tap gesture, by what it shows), anything else shown is a line.
        /// </summary>
        static void Walk(Element element, List<string> lines)
        {
            if (element is ViewCell cell)
            {
                string row = Describe(cell, null);
                if (row.Length > 0)
                    lines.Add(row);
                return;
            }
            if (!Shown(element))
                return;
            var children = Children(element).ToList();
            var overlayButton = children.OfType<Button>().FirstOrDefault(b => string.IsNullOrEmpty(b.Text));
            var overlayImage = children.OfType<Image>().FirstOrDefault(i => TapOf(i) != null);
            if (element is Layout && (overlayButton != null || overlayImage != null))
            {
                string description = Describe(element, overlayButton);
                if (description.Length > 0)
                {
                    if (overlayButton != null)
                        AddEntry(lines, description, () => overlayButton.SendClicked());
                    else
                        AddEntry(lines, description, () => TapOf(overlayImage).SendTapped(overlayImage));
                }
                return;
            }
            if (element is Button button && !string.IsNullOrEmpty(button.Text))
            {
                var color = button.TextColor;
                bool greyed = color.R == color.G && color.G == color.B && color.R > 0 && color.R < 1;
                AddEntry(lines, OneLine(button.Text) + (greyed ? " (greyed)" : ""), () => button.SendClicked());
                return;
            }
            if (TapOf(element) != null)
            {
                string description = Describe(element, null);
                if (description.Length > 0)
                    AddEntry(lines, description, () => TapOf(element).SendTapped((View)element));
                return;
            }
            if (element is Label label && !string.IsNullOrEmpty(label.Text))
                lines.Add(OneLine(label.Text));
            else if (element is Image image && ImageName(image) != null)
                lines.Add("[" + ImageName(image) + "]");
            foreach (var child in children)
                Walk(child, lines);
        }
    }
}
