/*
 * Drives three UI panels and one statistics service through a freshly launched game and checks
 * what they show, hide and report. Each test starts with Game.NewDevice and Game.Launch, takes a
 * view from the scene, calls Init with a callback and then clicks the panel's buttons. The last
 * test writes investment rows into the save and reads the service's private totals back by
 * reflection.
 */
using System.Collections.Generic;
using System.Reflection;
using IXNETEC.Services;
using IXNETEC.Views;
using Melsatra;
using Xunit;

namespace IXNETEC.Tests
{
    public class PanelTests
    {
        [Fact]
        public void YesNoButtonsCloseAndAnswerOnce()
        {
            Game.NewDevice();
            Game.Launch();
            YesNoAlertPanelView alert = Game.View<YesNoAlertPanelView>(Game.Scene());
            List<bool> answers = new List<bool>();

            // answers.Add is the callback, so every answer the panel reports lands in the list in
            // order.
            alert.Init("Sell?", "Yes", "No", answers.Add);
            Assert.Equal("Sell?", alert.AlertText.text);
            alert.OnBtnNoClick();
            // The No click already hid the panel, so this Yes click adds nothing and the list
            // stays at a single false.
            alert.OnBtnYesClick();
            Assert.Equal(new[] { false }, answers);
            Assert.False(alert.gameObject.activeSelf);

            // Show(true) followed by Init re-arms the panel, and the next click is reported again
            // as true.
            alert.Show(true);
            alert.Init("Buy?", "Yes", "No", answers.Add);
            alert.OnBtnYesClick();
            Assert.Equal(new[] { false, true }, answers);

            alert.Show(true);
            // With a null callback the Yes click must still hide the panel without throwing.
            alert.Init("Quit?", "Yes", "No", null);
            alert.OnBtnYesClick();
            Assert.False(alert.gameObject.activeSelf);
        }

        [Fact]
        public void ThankForRatingButtonsCloseAndCallBack()
        {
            Game.NewDevice();
            Game.Launch();
            ThankForRatingPanelView panel = Game.View<ThankForRatingPanelView>(Game.Scene());
            int calls = 0;

            panel.Init(() => calls++);
            panel.OnBtnOKClick();
            Assert.False(panel.gameObject.activeSelf);
            panel.Show(true);
            panel.OnBtnCloseClick();
            Assert.False(panel.gameObject.activeSelf);
            panel.Show(true);
            string log = Game.Capture(panel.OnBtnSendFeedbackClick);

            // Each of the three buttons fires the callback once (3) and leaves the panel hidden.
            Assert.Equal(3, calls);
            Assert.False(panel.gameObject.activeSelf);
            Assert.Contains("OpenURL: mailto:feedback@example.com", log);
        }

        [Fact]
        public void LogProgressionRefreshesTheInvestmentValuesFromTheSave()
        {
            Game.NewDevice();
            Game.Launch();
            // Lots of 10 bonds, 1 artifact and 100 stocks on map 1; the same on Japan's map 2.
            Game.Save.Execute("INSERT INTO user_player_investment (player_investment_id, lot_count, current_price) VALUES (1, 2, 100), (2, 3, 1000), (3, 1, 5), (4, 1, 50), (6, 4, 2.5)");
            StatisticsService statistics = SC.Resolve<StatisticsService>();

            statistics.LogProgression();

            string[] fields = { "_bondValue", "_artifactValue", "_stockValue", "_jpbondValue", "_jpartifactValue", "_jpstockValue" };
            long[] values = new long[6];
            for (int i = 0; i < 6; i++)
                values[i] = (long)typeof(StatisticsService).GetField(fields[i], BindingFlags.NonPublic | BindingFlags.Instance).GetValue(statistics);
            // Value = lots × lot size × price. Worked: 2×10×100=2000, 3×1×1000=3000, 1×100×5=500,
            // 1×10×50=500. No row 5 means 0 for the second map's artifact, and 4×100×2.5=1000.
            Assert.Equal(new long[] { 2000, 3000, 500, 500, 0, 1000 }, values);
        }
    }
}
