using System.Collections.Generic;
using SuperMapLib;
using SuperTopoLib;
using Xunit;

// Each job runs through `new SuperTopo()` or `new soTopoCheck()` into the stand-in control, which
// logs the calls that reach it.
public class JobTests
{
    /// <summary>
    /// Plain named objects stand in for datasets, data sources, arrays and field lists alike, and
    /// only their names reach the log.
    /// </summary>
    static readonly NamedObject Lines = new NamedObject("lines"), Points = new NamedObject("points"), Regions = new NamedObject("regions"),
        Network = new NamedObject("network"), Store = new NamedObject("store"), LineSets = new NamedObject("lineSets"),
        PointSets = new NamedObject("pointSets"), LineFields = new NamedObject("lineFields"), PointFields = new NamedObject("pointFields");

    /// <summary>
    /// The factory is registered before any object is created, so LastControl and LastChecker point
    /// at whatever the test itself creates last.
    /// </summary>
    public JobTests() { Host.Registry.Register(); }

    static List<string> ControlLog => Host.Registry.LastControl.Log;

    static List<string> CheckerLog => Host.Registry.LastChecker.Log;

    /// <summary>
    /// A null result fails here with a NullReferenceException rather than an assertion, because the
    /// cast keeps null and then Name is read.
    /// </summary>
    static string Name(soDatasetVector dataset) => ((NamedObject) dataset).Name;

    [Fact]
    public void BuildsPolygonsAndNetworks()
    {
        SuperTopo topo = new SuperTopo();
        Assert.True(topo.BuildPolygons(Lines, Store, "blocks"));
        Assert.True(topo.BuildNetwork(Lines, Store, "roads"));
        // CreateTRN gives a dataset only when the network and the output source are given; the
        // node filter is logged but not needed.
        Assert.Equal("trn", Name(topo.CreateTRN(Network, new NamedObject("nodeFilter"), Store, "trn")));
        // BuildNetworkEx gets seven of its eight arguments, so the progress flag is logged as
        // missing. The call still answers true because Missing is neither null nor an empty
        // string.
        Assert.True(topo.BuildNetworkEx(LineSets, PointSets, LineFields, PointFields, Store, "ex", true));
        Assert.True(topo.BuildNetworkEx2(LineSets, PointSets, LineFields, PointFields, Store, "ex2", false, true));
        Assert.Equal(new[] {
            "BuildPolygons(lines, store, \"blocks\")",
            "BuildNetwork(lines, store, \"roads\")",
            "CreateTRN(network, nodeFilter, store, \"trn\")",
            "BuildNetworkEx(lineSets, pointSets, lineFields, pointFields, store, \"ex\", True, missing)",
            "BuildNetworkEx2(lineSets, pointSets, lineFields, pointFields, store, \"ex2\", False, True)" }, ControlLog);
    }

    [Fact]
    public void AppendsToANetwork()
    {
        SuperTopo topo = new SuperTopo();
        Assert.True(topo.AppendPointsToNetwork(Network, PointSets, PointFields));
        Assert.True(topo.AppendLinesToNetwork(Network, LineSets, LineFields, true, false));
        Assert.True(topo.AppendTwoNetworks(Network, new NamedObject("network2"), LineFields, PointFields));
        Assert.True(topo.AppendPointsAndLinesToNetwork(Network, LineSets, PointSets, LineFields, PointFields, false, true));
        Assert.Equal(new[] {
            "AppendPointsToNetwork(network, pointSets, pointFields, missing)",
            "AppendLinesToNetwork(network, lineSets, lineFields, True, False)",
            "AppendTwoNetworks(network, network2, lineFields, pointFields, missing)",
            "AppendPointsAndLinesToNetwork(network, lineSets, pointSets, lineFields, pointFields, False, True)" }, ControlLog);
    }

    [Fact]
    public void CleansAndChecksSourceData()
    {
        SuperTopo topo = new SuperTopo();
        Assert.True(topo.Clean(Lines));
        Assert.True(topo.CheckErrors(Lines));
        Assert.True(topo.CleanEx(Lines));
        Assert.True(topo.CleanEx(Lines, Store, "cleaned"));
        Assert.Equal(new[] {
            "Clean(lines)",
            "CheckErrors(lines)",
            "CleanEx(lines, missing, missing)",
            "CleanEx(lines, store, \"cleaned\")" }, ControlLog);
    }

    [Fact]
    public void SplitsLinesAndDerivesRegionsAndBorders()
    {
        SuperTopo topo = new SuperTopo();
        Assert.True(topo.PointSplitLine(Points, Lines, true));
        Assert.True(topo.RegionsSplitLines(new NamedObject("lineRecords"), new NamedObject("regionRecords"), false));
        Assert.True(topo.GetLRPolygon(Regions, Lines, true));
        Assert.True(topo.ExtractBorder(Regions, Store, "borders", "RegionID", false));
        Assert.Equal(new[] {
            "PointSplitLine(points, lines, True, missing)",
            "RegionsSplitLines(lineRecords, regionRecords, False)",
            "GetLRPolygon(regions, lines, True)",
            "ExtractBorder(regions, store, \"borders\", \"RegionID\", False)" }, ControlLog);
    }

    [Fact]
    public void RuntimeRegistrationIsRefused()
    {
        SuperTopo topo = new SuperTopo();
        Assert.False(topo.RegisterForRuntime("user", "company", "serial"));
        Assert.Equal(new[] { "RegisterForRuntime(\"user\", \"company\", \"serial\")" }, ControlLog);
    }

    [Fact]
    public void AboutBoxReachesTheControl()
    {
        SuperTopo topo = new SuperTopo();
        topo.AboutBox();
        // A call with no arguments is logged with empty parentheses.
        Assert.Equal(new[] { "AboutBox()" }, ControlLog);
    }

    [Fact]
    public void ChecksTopology()
    {
        soTopoCheck checker = new soTopoCheck();
        // A null comparison dataset is allowed, because the result needs only the checked dataset,
        // the rules and the result source.
        Assert.Equal("errors", Name(checker.CheckTopoError(Lines, null, new NamedObject("rules"), Store, "errors")));
        // The rule enum is cast to int, so the log holds its number rather than its name.
        Assert.Equal("uncovered", Name(checker.CheckTopoErrorEx(Regions, Lines, (int) seTopoRule.sctAreaBoundaryCoveredByLine, Store, "uncovered")));
        Assert.True(checker.ComputeDefaultTolerance(Lines) > 0);
        // 12.5 is formatted with the invariant culture, so the expected text holds under any
        // locale.
        Assert.Equal("bends", Name(checker.CheckMiniBendLines(Lines, Store, "bends", 12.5)));
        Assert.Equal(new[] {
            "CheckTopoError(lines, null, rules, store, \"errors\")",
            "CheckTopoErrorEx(regions, lines, 7, store, \"uncovered\")",
            "ComputeDefaultTolerance(lines)",
            "CheckMiniBendLines(lines, store, \"bends\", 12.5)" }, CheckerLog);
    }

    [Fact]
    public void FixesTopologyErrors()
    {
        soTopoCheck checker = new soTopoCheck();
        Assert.True(checker.FixTopoError(Lines, new NamedObject("errors")));
        Assert.True(checker.CleanSingleRepeatedLine(Lines, new NamedObject("errorLine"), (int) seTopoRule.sctLineNoOverlap, 42));
        Assert.True(checker.MergeSinglePseudoNodes(Lines, new NamedObject("errorPoint"), (int) seTopoRule.sctLineNoPseudonodes, 3, 4));
        Assert.Equal(new[] {
            "FixTopoError(lines, errors)",
            "CleanSingleRepeatedLine(lines, errorLine, 11, 42)",
            "MergeSinglePseudoNodes(lines, errorPoint, 13, 3, 4)" }, CheckerLog);
    }
}
