namespace NL
{
    /// <summary>
    /// Which bars of the data make the training set; saved with the network.
    /// </summary>
    public class DataSelection
    {
        public TrainingPeriod TrainingPeriod { get; set; }
        public int PctOfData { get; set; }
        public int LoadEvery { get; set; }
        public int LeadBars { get; set; }
        public int EndBars { get; set; }

        public DataSelection()
        {
            TrainingPeriod = TrainingPeriod.First;
            PctOfData = 50;
            LoadEvery = 1;
            LeadBars = 50;
            EndBars = 0;
        }
    }
}
