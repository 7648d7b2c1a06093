/*
 * Checks how GameCalulator scores payoffs and what two simulators built on it produce round by
 * round. Each class builds a GameCalulator(2, 1, 2.0 / 3). The theory cases show that it scores 2
 * and 1 when both players pick S1, 1 and 2 when both pick S2, and 0 each on a mismatch. The
 * simulator tests call Run with a round count, then read the strategy counts, payoff sums or text
 * log that Run fills in. Where the outcome is fixed, each expected sum is the round count times
 * one table entry.
 */
using System;
using System.Linq;
using VIS_GUI;
using Xunit;

namespace VIS_GUI.Tests
{
    public class GameCalulatorTests
    {
        /// <summary>
        /// xUnit creates a new instance of the test class for every test, so each case gets its own
        /// calculator.
        /// </summary>
        private readonly GameCalulator calculator = new GameCalulator(2, 1, 2.0 / 3);

        /// <summary>
        /// The last case expects lowercase s2 against an empty string to score as S2 against S2. In
        /// every case the second-player-only method must return the same value as payOff2.
        /// </summary>
        [Theory]
        [InlineData("S1", "S1", 2, 1)]
        [InlineData("S1", "S2", 0, 0)]
        [InlineData("S2", "S1", 0, 0)]
        [InlineData("S2", "S2", 1, 2)]
        [InlineData("s2", "", 1, 2)]
        public void BothMethodsScoreThePayoffTable(string strategy1, string strategy2, double expected1, double expected2)
        {
            calculator.CalculatePayOffs(strategy1, out double payOff1, strategy2, out double payOff2);
            calculator.CalculatePayOffsJustSecondPlayer(strategy1, strategy2, out double secondOnly);

            Assert.Equal(expected1, payOff1);
            Assert.Equal(expected2, payOff2);
            Assert.Equal(expected2, secondOnly);
        }
    }

    public class GameSimulator3LavelModifiedTests
    {
        private readonly GameCalulator calculator = new GameCalulator(2, 1, 2.0 / 3);

        [Fact]
        public void LevelZeroPlayersNeverCoordinate()
        {
            // The whole population is put in the first of the three leading arguments. The asserts
            // expect player 1 on S1 and player 2 on S2 in all 50 rounds, a mismatch each time, so
            // the combined sum stays 0.
            var simulator = new GameSimulator3LavelModified(100, 0, 0, 2.0 / 3, 0.5, 0.5, calculator);

            simulator.Run(50);

            Assert.Equal(50, simulator.PayOff1_S1Count);
            Assert.Equal(50, simulator.PayOff2_S2Count);
            Assert.Equal(0, simulator.PayOff_Sum);
        }

        [Fact]
        public void LevelOneFollowsClassicRatio()
        {
            // The roles swap here: player 1 is always on S2 and player 2 on S1, again a mismatch
            // that scores 0 in each of the 50 rounds.
            var simulator = new GameSimulator3LavelModified(0, 100, 0, 0, 0.5, 0.5, calculator);

            simulator.Run(50);

            Assert.Equal(50, simulator.PayOff1_S2Count);
            Assert.Equal(50, simulator.PayOff2_S1Count);
            Assert.Equal(0, simulator.PayOff_Sum);
        }

        [Fact]
        public void LevelTwoFollowsEachPlayersBeta()
        {
            // With everyone in the third slot and the next two arguments set to 1 and 0, the
            // expected sums match S1 against S1 every round: 50 × 2 = 100 for player 1, 50 × 1 =
            // 50 for player 2, and 150 together.
            var simulator = new GameSimulator3LavelModified(0, 0, 100, 2.0 / 3, 1, 0, calculator);

            simulator.Run(50);

            Assert.Equal(50 * 2, simulator.PayOff1_Sum);
            Assert.Equal(50 * 1, simulator.PayOff2_Sum);
            Assert.Equal(50 * 3, simulator.PayOff_Sum);
        }

        [Fact]
        public void EachPlayersStrategyCountsAddUpToTheRounds()
        {
            // A mixed population leaves each round's choices open, so only the invariant is
            // checked: each player picks exactly one of S1 or S2 per round, so the two counts add
            // up to 200.
            var simulator = new GameSimulator3LavelModified(30, 30, 40, 0.5, 0.5, 0.5, calculator);

            simulator.Run(200);

            Assert.Equal(200, simulator.PayOff1_S1Count + simulator.PayOff1_S2Count);
            Assert.Equal(200, simulator.PayOff2_S1Count + simulator.PayOff2_S2Count);
        }
    }

    public class GameSimulator3LavelTests
    {
        private readonly GameCalulator calculator = new GameCalulator(2, 1, 2.0 / 3);

        [Fact]
        public void LogHasTheHeaderAndOneRowOf25FieldsPerRound()
        {
            var simulator = new GameSimulator3Lavel(30, 30, 40, 0.5, 0.5, calculator);

            simulator.Run(20);

            // RemoveEmptyEntries drops any blank entries, so 21 lines means one header plus one
            // row for each of the 20 rounds. The last row, at index 20, starts with "20, ", which
            // shows that rounds are numbered from 1.
            string[] lines = simulator.sb.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal(21, lines.Length);
            Assert.All(lines, line => Assert.Equal(25, line.Split(',').Length));
            Assert.StartsWith("20, ", lines[20]);
        }

        [Fact]
        public void LevelZeroAgainstBetaZeroCoordinatesOnS1()
        {
            // The expected sums of 100 and 50 over 50 rounds are the S1-against-S1 entries, 2 and
            // 1, in every round.
            var simulator = new GameSimulator3Lavel(100, 0, 0, 2.0 / 3, 0, calculator);

            simulator.Run(50);

            Assert.Equal(50 * 2, simulator.PayOff1_Sum);
            Assert.Equal(50 * 1, simulator.PayOff2_Sum);
        }

        [Fact]
        public void GreedyOpponentEarnsAAgainstS2()
        {
            // The greedy sum is expected to be 50 × 2 = 100, that is, the table's 2 in each of the
            // 50 rounds.
            var simulator = new GameSimulator3Lavel(0, 0, 100, 2.0 / 3, 0, calculator);

            simulator.Run(50);

            Assert.Equal(50 * 2, simulator.PlayerGreedy_PayOff_Sum);
        }
    }
}
