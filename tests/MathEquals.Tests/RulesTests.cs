/*
 * Checks the game rules in process, without a DeviceSession: the one-operator expression
 * evaluator, the wrong-answer limits per category and level, and every question set. It also
 * checks the Android renderer registered for table section headers. That renderer test needs
 * Forms.Init on an Activity before Registrar can resolve the handler type.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Views;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace MathEquals.Tests
{
    /// <summary>The rules the games rest on, and the table-section header renderer.</summary>
    public class RulesTests
    {
        /// <summary>
        /// Division is integer division, so 7/2 gives 3; a bare number evaluates to itself.
        /// </summary>
        [Theory]
        [InlineData("12+3", 15)]
        [InlineData("19-8", 11)]
        [InlineData("93/3", 31)]
        [InlineData("7/2", 3)]
        [InlineData("8*12", 96)]
        [InlineData("42", 42)]
        public void ExpressionsEvaluateTheirOneOperator(string expression, int value)
        {
            Assert.Equal(value, StringExpressionHelper.GetIntValueFromExpression(expression));
        }

        /// <summary>
        /// Levels outside 1 to 25, such as 26 or 0, fall back to a limit of 10.
        /// </summary>
        [Theory]
        [InlineData(GameCategory.Add, 1, 3)]
        [InlineData(GameCategory.Add, 3, 3)]
        [InlineData(GameCategory.Add, 4, 6)]
        [InlineData(GameCategory.Subtract, 1, 4)]
        [InlineData(GameCategory.Random, 3, 4)]
        [InlineData(GameCategory.Divide, 19, 24)]
        [InlineData(GameCategory.Multiply, 25, 36)]
        [InlineData(GameCategory.Add, 26, 10)]
        [InlineData(GameCategory.Subtract, 0, 10)]
        public void WrongAnswerLimitsFollowTheTable(GameCategory category, int level, int limit)
        {
            Assert.Equal(limit, WrongAnswerHelper.GetMaximumWrongAnswersPerLevel(category, level));
        }

        [Fact]
        public void EveryLevelAndTheTwoPlayerSetPairEachAnswerWithAnExpressionOfThatValue()
        {
            // Reflection reads the static fields Level1 to Level25 of each of five classes; each
            // is a dictionary from answer to expression.
            var sets = new[] { typeof(GameQuestionsAddLevels), typeof(GameQuestionsSubtractLevels), typeof(GameQuestionsMultiplyLevels), typeof(GameQuestionsDivideLevels), typeof(GameQuestionsRandomLevels) }
                .SelectMany(type => Enumerable.Range(1, 25).Select(level => (Dictionary<string, string>)type.GetField("Level" + level).GetValue(null)))
                .Append(GameQuestionsMultiplayer.All).ToList();
            // Five categories times 25 levels plus the two-player set make 126.
            Assert.Equal(126, sets.Count);
            foreach (var set in sets)
            {
                Assert.NotEmpty(set);
                foreach (var pair in set)
                    Assert.Equal(int.Parse(pair.Key), StringExpressionHelper.GetIntValueFromExpression(pair.Value));
            }
            // The two-player board draws its answers from 0 to 98.
            Assert.All(Enumerable.Range(0, 99), answer => Assert.True(GameQuestionsMultiplayer.All.ContainsKey(answer.ToString())));
        }

        [Fact]
        public void EmptyTableSectionHeadersCollapseAndOthersShow()
        {
            // Touching MainActivity loads the Android app assembly, so Forms.Init can find the
            // renderers it registers.
            typeof(MathEquals.Droid.MainActivity).GetTypeInfo();
            Forms.Init(new Android.App.Activity(), null);
            var rendererType = Registrar.Registered.GetHandlerType(typeof(TableSectionHeader));
            Assert.Equal("TableSectionHeaderRenderer", rendererType.Name);

            // Empty text gives a collapsed header: Gone, with no children, zero minimum height and
            // zero top padding.
            var empty = (ViewGroup)((CellRenderer)System.Activator.CreateInstance(rendererType)).GetCell(new TableSectionHeader { Text = "" }, null, null, null);
            Assert.Equal(ViewStates.Gone, empty.Visibility);
            Assert.Equal(0, empty.ChildCount);
            Assert.Equal(0, empty.MinimumHeight);
            Assert.Equal(0, empty.PaddingTop);

            var titled = (ViewGroup)((CellRenderer)System.Activator.CreateInstance(rendererType)).GetCell(new TableSectionHeader { Text = "Awards" }, null, null, null);
            Assert.Equal(ViewStates.Visible, titled.Visibility);
            Assert.NotEqual(0, titled.ChildCount);

            // Passing the collapsed view back as the reused view must still give a visible, filled
            // header for a titled section.
            var recycled = (ViewGroup)((CellRenderer)System.Activator.CreateInstance(rendererType)).GetCell(new TableSectionHeader { Text = "Awards" }, empty, null, null);
            Assert.Equal(ViewStates.Visible, recycled.Visibility);
            Assert.NotEqual(0, recycled.ChildCount);
        }
    }
}
