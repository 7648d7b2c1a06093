/*
 * Simulates a repeated two-strategy game and totals the players' payoffs. GameCalulator holds a
 * fixed payoff table built from A and B, and both simulators call it once per round after drawing
 * strategies at random. Each round, a simulator first picks a player level (0, 1 or 2) from
 * percentage weights, then turns that level into S1 or S2 using a fixed rule or a probability.
 * GameSimulator3Lavel also scores ten extra opponents against player 1's choice and writes one CSV
 * row per round into sb. GameSimulator3LavelModified instead draws both players' levels and counts
 * how often each strategy was picked. Totals and sb keep growing across calls to Run.
 */
using System;
using System.Text;

namespace VIS_GUI
{
    /// <summary>
    /// Payoff table: matching S1 pays (A, B), matching S2 pays (B, A), and mismatched choices pay
    /// (0, 0) to both.
    /// </summary>
    public class GameCalulator
    {
        public double A { get; }
        public double B { get; }
        public double ClassicRatio { get; }

        public GameCalulator(double a, double b, double classicRatio)
        {
            this.A = a;
            this.B = b;
            this.ClassicRatio = classicRatio;
        }



        /// <summary>
        /// Matches the exact, case-sensitive strings "S1" and "S2". Any pair not caught by the
        /// first three branches falls to the last branch and pays (B, A); that includes unknown
        /// strings or null. Example with A=3, B=2: S1/S1 gives (3, 2), S1/S2 gives (0, 0), S2/S2
        /// gives (2, 3).
        /// </summary>
        public void CalculatePayOffs(string Player1SelectedStrategy, out double payOff1, string Player2SelectedStrategy, out double payOff2)
        {
            if (Player1SelectedStrategy == "S1" && Player2SelectedStrategy == "S1")
            {
                payOff1 = A;
                payOff2 = B;
            }
            else if (Player1SelectedStrategy == "S1" && Player2SelectedStrategy == "S2")
            {
                payOff1 = 0;
                payOff2 = 0;
            }
            else if (Player1SelectedStrategy == "S2" && Player2SelectedStrategy == "S1")
            {
                payOff1 = 0;
                payOff2 = 0;
            }
            else
            {
                payOff1 = B;
                payOff2 = A;
            }
        }

        /// <summary>
        /// Returns only the second player's share of the same table, so it must stay in step with
        /// CalculatePayOffs: B for S1/S1, 0 for a mismatch, A otherwise.
        /// </summary>
        public void CalculatePayOffsJustSecondPlayer(string Player1SelectedStrategy, string Player2SelectedStrategy, out double payOff2)
        {
            if (Player1SelectedStrategy == "S1" && Player2SelectedStrategy == "S1")
            {
                payOff2 = B;
            }
            else if (Player1SelectedStrategy == "S1" && Player2SelectedStrategy == "S2")
            {
                payOff2 = 0;
            }
            else if (Player1SelectedStrategy == "S2" && Player2SelectedStrategy == "S1")
            {
                payOff2 = 0;
            }
            else
            {
                payOff2 = A;
            }
        }
    }



    /// <summary>
    /// Each round draws player 1's level and strategy. Player 2 plays S2 with probability Beta, and
    /// ten extra opponents are each scored against player 1's same choice.
    /// </summary>
    public class GameSimulator3Lavel
    {
        GameCalulator gCalc;
        /// <summary>
        /// P0 and P1 are read by GetRandomPlayer as percentages on a 0 to 100 scale; level 2 takes
        /// whatever remains above P0 + P1.
        /// </summary>
        public double P0 { get; set; } // فردِ احمق
        public double P1 { get; set; } // فردِ متوسط
        public double P2 { get; set; } // فردِ باهوش
        /// <summary>
        /// ClassicRatio and Beta are probabilities compared with NextDouble, which is below 1. A
        /// value of 1 or more therefore makes the comparison always pass, and 0 or less makes it
        /// never pass.
        /// </summary>
        public double ClassicRatio { get; set; } // by the lev of player 1
        public double Beta { get; set; } // by the lev of player 1

        /// <summary>
        /// Seeded by the runtime, so instances built within the same millisecond still draw
        /// different sequences.
        /// </summary>
        Random rnd = new Random();
        /// <summary>
        /// CSV text: the constructor writes the header and Run appends one row per round. Nothing
        /// clears it afterwards, so a second Run call adds more rows with iteration numbers
        /// starting again at 1.
        /// </summary>
        public StringBuilder sb = new StringBuilder();


        /// <summary>
        /// Running totals over every round of every Run call; nothing in the class resets them.
        /// </summary>
        public double PayOff1_Sum = 0;
        public double PayOff2_Sum = 0;
        public double Player01_PayOff_Sum = 0;
        public double Player02_PayOff_Sum = 0;
        public double Player03_PayOff_Sum = 0;
        public double Player04_PayOff_Sum = 0;
        public double Player05_PayOff_Sum = 0;
        public double Player06_PayOff_Sum = 0;
        public double Player07_PayOff_Sum = 0;
        public double Player08_PayOff_Sum = 0;
        public double Player09_PayOff_Sum = 0;
        public double PlayerGreedy_PayOff_Sum = 0;



        /// <summary>
        /// Hold the latest round's choices; each round overwrites them before they are read.
        /// </summary>
        private string Player1SelectedStrategy = "";
        private string Player2SelectedStrategy = "";
        private string Player01_SelectedStrategy = "";
        private string Player02_SelectedStrategy = "";
        private string Player03_SelectedStrategy = "";
        private string Player04_SelectedStrategy = "";
        private string Player05_SelectedStrategy = "";
        private string Player06_SelectedStrategy = "";
        private string Player07_SelectedStrategy = "";
        private string Player08_SelectedStrategy = "";
        private string Player09_SelectedStrategy = "";
        private string PlayerGreedy_SelectedStrategy = "";




        /// <summary>
        /// gCal is kept and used for every payoff. The header lists 25 columns, which must match
        /// the 25 placeholders in Run's format string.
        /// </summary>
        public GameSimulator3Lavel(double p0, double p1, double p2, double classicRatio, double beta, GameCalulator gCal)
        {
            this.P0 = p0;
            this.P1 = p1;
            this.P2 = p2;
            this.ClassicRatio = classicRatio;
            this.Beta = beta;
            this.gCalc = gCal;
            this.sb.Clear();
            this.sb.AppendLine("iteration, LevelOfPlayer1, Player1SelectedStrategy, PayOff1,LevelOfPlayer2, Player2SelectedStrategy, PayOff2,P1_VS_Player0.1_SelectedStrategy, Player0.1_PayOff,P1_VS_Player0.2_SelectedStrategy, Player0.2_PayOff,P1_VS_Player0.3_SelectedStrategy, Player0.3_PayOff,P1_VS_Player0.4_SelectedStrategy, Player0.4_PayOff,P1_VS_Player0.5_SelectedStrategy, Player0.5_PayOff,P1_VS_Player0.6_SelectedStrategy, Player0.6_PayOff,P1_VS_Player0.7_SelectedStrategy, Player0.7_PayOff,P1_VS_Player0.8_SelectedStrategy, Player0.8_PayOff,P1_VS_Player0.9_SelectedStrategy, Player0.9_PayOff");
        }

        /// <summary>
        /// Draws an integer 0 to 99 and compares it against cumulative percentages. Example: p0=20,
        /// p1=30 gives level 0 for 0-19, level 1 for 20-49 and level 2 for 50-99. p2 is not
        /// consulted, so weights that don't sum to 100 only change how much falls to level 2. If p0
        /// + p1 is 100 or more, level 2 can't be reached.
        /// </summary>
        int GetRandomPlayer(double p0, double p1, double p2)
        {
            int a = rnd.Next(0, 100);
            if (a < p0) return 0;
            if (a < p0 + p1) return 1;
            else
                return 2;
        }

        /// <summary>
        /// Player 1's strategy is drawn first in each round because player 2 and all ten extra
        /// opponents are scored against it. A repetition of zero or less runs no rounds.
        /// </summary>
        public void Run(int repetition)
        {
            for (int i = 1; i <= repetition; i++)
            {
                int levelOfPlayer1 = GetRandomPlayer(this.P0, this.P1, this.P2);

                // Level 0 always plays S1, level 1 plays S1 with probability ClassicRatio, and
                // level 2 plays S1 with probability Beta.
                switch (levelOfPlayer1)
                {
                    case 0:
                        this.Player1SelectedStrategy = "S1";
                        break;
                    case 1:
                        if (rnd.NextDouble() < this.ClassicRatio) this.Player1SelectedStrategy = "S1";
                        else this.Player1SelectedStrategy = "S2";
                        break;
                    case 2:
                        if (rnd.NextDouble() < this.Beta) this.Player1SelectedStrategy = "S1"; else this.Player1SelectedStrategy = "S2";
                        break;
                }
                // Player 2's level is not drawn. It plays S2 with probability Beta, the same Beta
                // that level-2 player 1 uses for S1, and its level is logged as the constant "2".
                if (rnd.NextDouble() < this.Beta) this.Player2SelectedStrategy = "S2"; else this.Player2SelectedStrategy = "S1";


                double payOff1 = 0;
                double payOff2 = 0;
                gCalc.CalculatePayOffs(this.Player1SelectedStrategy, out payOff1, this.Player2SelectedStrategy, out payOff2);
                this.PayOff1_Sum += payOff1;
                this.PayOff2_Sum += payOff2;



                // Opponent k plays S2 with probability k/10, drawn independently of the other
                // opponents.
                Player01_SelectedStrategy = this.GetRandomStrategy(0.1);
                Player02_SelectedStrategy = this.GetRandomStrategy(0.2);
                Player03_SelectedStrategy = this.GetRandomStrategy(0.3);
                Player04_SelectedStrategy = this.GetRandomStrategy(0.4);
                Player05_SelectedStrategy = this.GetRandomStrategy(0.5);
                Player06_SelectedStrategy = this.GetRandomStrategy(0.6);
                Player07_SelectedStrategy = this.GetRandomStrategy(0.7);
                Player08_SelectedStrategy = this.GetRandomStrategy(0.8);
                Player09_SelectedStrategy = this.GetRandomStrategy(0.9);
                // The greedy opponent always plays S2 because NextDouble is below 1; its payoff is
                // summed but not logged.
                PlayerGreedy_SelectedStrategy = this.GetRandomStrategy(1);


                double payOff01 = 0;
                double payOff02 = 0;
                double payOff03 = 0;
                double payOff04 = 0;
                double payOff05 = 0;
                double payOff06 = 0;
                double payOff07 = 0;
                double payOff08 = 0;
                double payOff09 = 0;
                double payOffGreedy = 0;

                // Only each opponent's payoff is taken; player 1's side of these extra games is
                // not added to PayOff1_Sum.
                gCalc.CalculatePayOffsJustSecondPlayer(this.Player1SelectedStrategy, Player01_SelectedStrategy, out payOff01);
                gCalc.CalculatePayOffsJustSecondPlayer(this.Player1SelectedStrategy, Player02_SelectedStrategy, out payOff02);
                gCalc.CalculatePayOffsJustSecondPlayer(this.Player1SelectedStrategy, Player03_SelectedStrategy, out payOff03);
                gCalc.CalculatePayOffsJustSecondPlayer(this.Player1SelectedStrategy, Player04_SelectedStrategy, out payOff04);
                gCalc.CalculatePayOffsJustSecondPlayer(this.Player1SelectedStrategy, Player05_SelectedStrategy, out payOff05);
                gCalc.CalculatePayOffsJustSecondPlayer(this.Player1SelectedStrategy, Player06_SelectedStrategy, out payOff06);
                gCalc.CalculatePayOffsJustSecondPlayer(this.Player1SelectedStrategy, Player07_SelectedStrategy, out payOff07);
                gCalc.CalculatePayOffsJustSecondPlayer(this.Player1SelectedStrategy, Player08_SelectedStrategy, out payOff08);
                gCalc.CalculatePayOffsJustSecondPlayer(this.Player1SelectedStrategy, Player09_SelectedStrategy, out payOff09);
                gCalc.CalculatePayOffsJustSecondPlayer(this.Player1SelectedStrategy, PlayerGreedy_SelectedStrategy, out payOffGreedy);

                Player01_PayOff_Sum += payOff01;
                Player02_PayOff_Sum += payOff02;
                Player03_PayOff_Sum += payOff03;
                Player04_PayOff_Sum += payOff04;
                Player05_PayOff_Sum += payOff05;
                Player06_PayOff_Sum += payOff06;
                Player07_PayOff_Sum += payOff07;
                Player08_PayOff_Sum += payOff08;
                Player09_PayOff_Sum += payOff09;
                PlayerGreedy_PayOff_Sum += payOffGreedy;




                // Columns follow the constructor's header order: round, player 1's level, strategy
                // and payoff, then player 2's, then nine strategy/payoff pairs. The greedy
                // opponent has no column.
                this.sb.AppendLine(string.Format("{0}, {1}, {2}, {3}," + "{4}, {5}, {6}, " + "{7}, {8}, {9},{10}, {11}, {12}, {13}, {14}, {15},{16}, {17}," + "{18},{19}," + "{20},{21}," + "{22},{23}," + "{24}"
                    , i, levelOfPlayer1, Player1SelectedStrategy, payOff1
                    , "2", Player2SelectedStrategy, payOff2,
                    Player01_SelectedStrategy, payOff01,
                    Player02_SelectedStrategy, payOff02,
                    Player03_SelectedStrategy, payOff03,
                    Player04_SelectedStrategy, payOff04,
                    Player05_SelectedStrategy, payOff05,
                    Player06_SelectedStrategy, payOff06,
                    Player07_SelectedStrategy, payOff07,
                    Player08_SelectedStrategy, payOff08,
                    Player09_SelectedStrategy, payOff09
                    ));






            }




        }

        /// <summary>
        /// Returns S2 when NextDouble falls below the given probability, so 0 always yields S1 and
        /// 1 always yields S2.
        /// </summary>
        private string GetRandomStrategy(double prababiltyForS2)
        {
            return rnd.NextDouble() < prababiltyForS2 ? "S2" : "S1";
        }
    }





    /// <summary>
    /// Variant in which both players' levels come from the same P0/P1 weights, with separate Beta1
    /// and Beta2 for level-2 players, and each strategy choice is counted. Run adds nothing to sb
    /// beyond the constructor's header.
    /// </summary>
    public class GameSimulator3LavelModified
    {
        GameCalulator gCalc;
        public double P0 { get; private set; } // فردِ احمق
        public double P1 { get; private set; } // فردِ متوسط
        public double P2 { get; private set; } // فردِ باهوش
        public double ClassicRatio { get; private set; } // by the lev of player 1
        public double Beta1 { get; private set; } // by the lev of player 1
        public double Beta2 { get; private set; } // by the lev of player 2

        Random rnd = new Random();
        public StringBuilder sb = new StringBuilder();


        /// <summary>
        /// Choice counters held as doubles. Each round increments exactly one S1 or S2 counter per
        /// player, so each pair sums to the number of rounds run.
        /// </summary>
        public double PayOff1_S1Count = 0;
        public double PayOff1_S2Count = 0;
        public double PayOff1_Sum = 0;

        public double PayOff2_S1Count = 0;
        public double PayOff2_S2Count = 0;
        public double PayOff2_Sum = 0;

        /// <summary>
        /// Combined payoff of both players, recomputed on each read.
        /// </summary>
        public double PayOff_Sum
        {
            get
            {
                return this.PayOff1_Sum + this.PayOff2_Sum;
            }
        }


        string Player1SelectedStrategy = "";
        string Player2SelectedStrategy = "";


        public GameSimulator3LavelModified(double p0, double p1, double p2, double classicRatio, double beta1, double beta2, GameCalulator gCal)
        {
            this.P0 = p0;
            this.P1 = p1;
            this.P2 = p2;
            this.ClassicRatio = classicRatio;
            this.Beta1 = beta1;
            this.Beta2 = beta2;
            this.gCalc = gCal;
            this.sb.Clear();
            this.sb.AppendLine("iteration, LevelOfPlayer1, Player1SelectedStrategy, PayOff1,LevelOfPlayer2, Player2SelectedStrategy, PayOff2,P1_VS_Player0.1_SelectedStrategy, Player0.1_PayOff,P1_VS_Player0.2_SelectedStrategy, Player0.2_PayOff,P1_VS_Player0.3_SelectedStrategy, Player0.3_PayOff,P1_VS_Player0.4_SelectedStrategy, Player0.4_PayOff,P1_VS_Player0.5_SelectedStrategy, Player0.5_PayOff,P1_VS_Player0.6_SelectedStrategy, Player0.6_PayOff,P1_VS_Player0.7_SelectedStrategy, Player0.7_PayOff,P1_VS_Player0.8_SelectedStrategy, Player0.8_PayOff,P1_VS_Player0.9_SelectedStrategy, Player0.9_PayOff");
        }

        int GetRandomPlayer(double p0, double p1, double p2)
        {
            int a = rnd.Next(0, 100);
            if (a < p0) return 0; if (a < p0 + p1) return 1; else return 2;
        }

        public void Run(int repetition)
        {
            for (int i = 1; i <= repetition; i++)
            {


                // Player 1 leans to S1: level 0 always plays it, level 1 with probability
                // ClassicRatio, and level 2 with probability Beta1. The matching counter is bumped
                // in the same branch as the choice.
                switch (GetRandomPlayer(this.P0, this.P1, this.P2))
                {
                    case 0:
                        this.Player1SelectedStrategy = "S1";
                        this.PayOff1_S1Count++;
                        break;
                    case 1:
                        if (rnd.NextDouble() < this.ClassicRatio) { this.Player1SelectedStrategy = "S1"; this.PayOff1_S1Count++; }
                        else { this.Player1SelectedStrategy = "S2"; this.PayOff1_S2Count++; }
                        break;
                    case 2:
                        if (rnd.NextDouble() < this.Beta1) { this.Player1SelectedStrategy = "S1"; this.PayOff1_S1Count++; } else { this.Player1SelectedStrategy = "S2"; this.PayOff1_S2Count++; }
                        break;
                }


                // Player 2 draws its own level independently and mirrors player 1 with the
                // strategies swapped. Level 0 always plays S2, level 1 plays S2 with probability
                // ClassicRatio, and level 2 with probability Beta2.
                switch (GetRandomPlayer(this.P0, this.P1, this.P2))
                {
                    case 0:
                        this.Player2SelectedStrategy = "S2";
                        break;
                    case 1:
                        if (rnd.NextDouble() < this.ClassicRatio) { this.Player2SelectedStrategy = "S2"; } else { this.Player2SelectedStrategy = "S1"; }
                        break;
                    case 2:
                        if (rnd.NextDouble() < this.Beta2) { this.Player2SelectedStrategy = "S2"; } else { this.Player2SelectedStrategy = "S1"; }
                        break;
                }



                // Player 2's counters are updated after the switch from its final choice, not
                // inside each branch.
                if (this.Player2SelectedStrategy == "S1") this.PayOff2_S1Count++; else this.PayOff2_S2Count++;



                double payOff1 = 0;
                double payOff2 = 0;
                gCalc.CalculatePayOffs(this.Player1SelectedStrategy, out payOff1, this.Player2SelectedStrategy, out payOff2);
                this.PayOff1_Sum += payOff1;
                this.PayOff2_Sum += payOff2;
            }
        }

        private string GetRandomStrategy(double prababiltyForS2)
        {
            return rnd.NextDouble() < prababiltyForS2 ? "S2" : "S1";
        }
    }



    public class GameSimulatorClassic
    {
        public GameSimulatorClassic()
        {

        }
    }
    public class LogInfo
    {
        public int Id { get; set; }
        public int TotalVirusA_InfectedCellCount { get; set; }
        public int TotalVirusB_InfectedCellCount { get; set; }

        public int TotalPopulationA { get; set; }
        public int TotalPopulationB { get; set; }
        public int KilledByImmuneSystemA { get; set; }
        public int KilledByImmuneSystemB { get; set; }
    }
}
