// Builds polygons and a network from a line dataset, runs two topology checks and tries runtime
// registration, printing each answer and the calls that the stand-in control and checker received.
using System;
using SuperMapLib;
using SuperTopoLib;

static class Example
{
  static void Main()
  {
    // The host's part: on Windows the control's installer registers its classes.
    Host.Registry.Register();

    SuperTopo topo = new SuperTopo();
    soTopoCheck checker = new soTopoCheck();
    NamedObject roads = new NamedObject("roads");
    NamedObject results = new NamedObject("results");

    Console.WriteLine("BuildPolygons: " + topo.BuildPolygons(roads, results, "blocks"));
    Console.WriteLine("BuildNetwork: " + topo.BuildNetwork(roads, results, "roadNetwork"));
    Console.WriteLine("CheckTopoErrorEx: " + Name(checker.CheckTopoErrorEx(roads, null, (int) seTopoRule.sctLineNoDangles, results, "dangles")));
    Console.WriteLine("CheckTopoError: " + Name(checker.CheckTopoError(roads, null, new NamedObject("lineRules"), results, "lineErrors")));
    Console.WriteLine("RegisterForRuntime: " + topo.RegisterForRuntime("user", "company", "serial"));

    foreach (string call in Host.Registry.LastControl.Log)
      Console.WriteLine("control received " + call);
    foreach (string call in Host.Registry.LastChecker.Log)
      Console.WriteLine("checker received " + call);
  }

  static string Name(soDatasetVector dataset)
  {
    return dataset == null ? "null" : ((NamedObject) dataset).Name;
  }
}
