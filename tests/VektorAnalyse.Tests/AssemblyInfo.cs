using Xunit;

// CNodes, CKLM, CBP und die Fenster sind statisch bzw. teilen sich eine Anzeige
[assembly: CollectionBehavior(DisableTestParallelization = true)]
