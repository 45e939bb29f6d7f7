namespace Client.Logic.GameMode
{
    /// <summary>
    /// The step-limit mode: each round gives a number of steps, which an add-step ad tops up once.
    /// </summary>
    public class GameModeStepLimit : global::Common.Singleton<GameModeStepLimit>
    {
        public static GameModeStepLimit Singleton
        {
            get { return singleton; }
        }

        private const int ROUND_STEPS = 20;
        private const int AD_STEPS = 5;

        /// <summary>
        /// Steps left in this round; the game spends them by setting it.
        /// </summary>
        public int StepsLeft { get; set; }

        /// <summary>
        /// Add-step ads watched in this round.
        /// </summary>
        public int WatchAdCount { get; private set; }

        public GameModeStepLimit()
        {
            StepsLeft = ROUND_STEPS;
        }

        public void OnWatchOverAddStepAd()
        {
            StepsLeft += AD_STEPS;
            WatchAdCount++;
        }

        /// <summary>
        /// The ad between rounds starts the next round.
        /// </summary>
        public void OnWatchOverDuringAdventureAd()
        {
            StepsLeft = ROUND_STEPS;
            WatchAdCount = 0;
        }
    }
}
