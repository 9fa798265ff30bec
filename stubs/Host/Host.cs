// Stand-in for the Windows host of the native topology control: COM activation (through
// libole32.so, built from ole32.c beside this file), the control and the checker. The topology
// engine is not rebuilt: each member logs the call that it received and answers from its arguments.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using SuperMapLib;
using SuperTopoLib;

namespace Host
{
  /// <summary>
  /// Registers the control's and the checker's class ids, as the control's installer does on Windows.
  /// </summary>
  public static class Registry
  {
    delegate IntPtr Factory(ref Guid clsid);

    // Native code holds the delegate, so it must stay alive.
    static Factory factory;

    [DllImport("ole32")]
    static extern void RegisterFactory(Factory factory);

    public static Control LastControl { get; private set; }

    public static Checker LastChecker { get; private set; }

    public static void Register()
    {
      factory = Create;
      RegisterFactory(factory);
    }

    static IntPtr Create(ref Guid clsid)
    {
      object created = null;
      if (clsid == typeof(SuperTopoClass).GUID)
        created = LastControl = new Control();
      else if (clsid == typeof(soTopoCheckClass).GUID)
        created = LastChecker = new Checker();
      return created == null ? IntPtr.Zero : Marshal.GetIUnknownForObject(created);
    }
  }

  public abstract class StandIn
  {
    public readonly List<string> Log = new List<string>();

    protected void Received(string member, params object[] args)
    {
      Log.Add(member + "(" + string.Join(", ", args.Select(Show)) + ")");
    }

    /// <summary>
    /// Logs the call and answers true when every object is given and every name is not empty.
    /// </summary>
    protected bool Call(string member, params object[] args)
    {
      Received(member, args);
      return Given(args);
    }

    protected static bool Given(params object[] args)
    {
      return args.All(arg => arg != null && !"".Equals(arg));
    }

    /// <summary>
    /// A new dataset named name, or null where the objects worked on are not all given.
    /// </summary>
    protected static soDatasetVector Created(string name, params object[] needed)
    {
      return Given(needed) && Given(name) ? new NamedObject(name) : null;
    }

    static string Show(object arg)
    {
      if (arg == null) return "null";
      if (arg is Missing) return "missing";
      if (arg is string) return "\"" + arg + "\"";
      NamedObject named = arg as NamedObject;
      return named != null ? named.Name : Convert.ToString(arg, CultureInfo.InvariantCulture);
    }
  }

  public class Control : StandIn, _DSuperTopo, IConnectionPointContainer
  {
    [DllImport("ole32")]
    static extern IntPtr CreateConnectionPoint(ref Guid events);

    [DllImport("ole32")]
    static extern void RaiseEvent(IntPtr connectionPoint);

    [DllImport("ole32")]
    static extern int SinkCount(IntPtr connectionPoint);

    readonly IntPtr connectionPoint;

    public Control()
    {
      Guid events = typeof(_DSuperTopoEvents).GUID;
      connectionPoint = CreateConnectionPoint(ref events);
    }

    /// <summary>
    /// The control's own act: calls ReadyStateChange on every advised sink.
    /// </summary>
    public void RaiseReadyStateChange()
    {
      RaiseEvent(connectionPoint);
    }

    public int AdvisedSinks
    {
      get { return SinkCount(connectionPoint); }
    }

    public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
    {
      Received("FindConnectionPoint", riid);
      if (riid != typeof(_DSuperTopoEvents).GUID)
        throw new COMException("No connection point for " + riid, unchecked((int) 0x80040200));
      ppCP = (IConnectionPoint) Marshal.GetObjectForIUnknown(connectionPoint);
    }

    /// <summary>
    /// Throws in this stub, unlike a COM connection point container, which hands back an enumerator
    /// over its connection points; here only FindConnectionPoint reaches the event connection
    /// point.
    /// </summary>
    public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
    {
      throw new NotImplementedException();
    }

    public bool BuildPolygons(object objSrcDataset, object objDestDataSource, string strDestDataset)
    {
      return Call("BuildPolygons", objSrcDataset, objDestDataSource, strDestDataset);
    }

    public bool BuildNetwork(object objSrcDataset, object objDestDataSource, string strDestDataset)
    {
      return Call("BuildNetwork", objSrcDataset, objDestDataSource, strDestDataset);
    }

    public bool Clean(object objSrcDataset)
    {
      return Call("Clean", objSrcDataset);
    }

    public bool CheckErrors(object objSrcDataset)
    {
      return Call("CheckErrors", objSrcDataset);
    }

    /// <summary>
    /// Stands in for the licence registration, which can't be had here: it is always refused.
    /// </summary>
    public bool RegisterForRuntime(string strUser, string strCompany, string strSerialNo)
    {
      Received("RegisterForRuntime", strUser, strCompany, strSerialNo);
      return false;
    }

    public soDatasetVector CreateTRN(soDatasetVector objNetworkDT, soQueryDef objNodeFilter, soDataSource objOutputDataSource, string strTRNName)
    {
      Received("CreateTRN", objNetworkDT, objNodeFilter, objOutputDataSource, strTRNName);
      return Created(strTRNName, objNetworkDT, objOutputDataSource);
    }

    public bool CleanEx(object objSrcDataset, object objOutputDataSource, object strDatasetName)
    {
      Received("CleanEx", objSrcDataset, objOutputDataSource, strDatasetName);
      return Given(objSrcDataset);
    }

    public bool ExtractBorder(soDatasetVector objRegionDataset, soDataSource objDatasource, string strDatasetName, string strRegionIDField, bool bUseProcess)
    {
      return Call("ExtractBorder", objRegionDataset, objDatasource, strDatasetName, strRegionIDField, bUseProcess);
    }

    public bool PointSplitLine(soDatasetVector objPointDataset, soDatasetVector objLineDataset, bool bSplitIntersectingLines, object bShowProgress)
    {
      return Call("PointSplitLine", objPointDataset, objLineDataset, bSplitIntersectingLines, bShowProgress);
    }

    public bool GetLRPolygon(soDatasetVector objRegionDataset, soDatasetVector objLineDataset, bool bUseProcess)
    {
      return Call("GetLRPolygon", objRegionDataset, objLineDataset, bUseProcess);
    }

    public bool RegionsSplitLines(soRecordset objLines, soRecordset objRegions, object bShowProgress)
    {
      return Call("RegionsSplitLines", objLines, objRegions, bShowProgress);
    }

    public bool BuildNetworkEx(soDatasetArray objLineDatasets, soDatasetArray objPointDatasets, soStrings objLineFields, soStrings objPointFields, object objOutputDataSource, string strDatasetName, bool bPointsSplitLines, object bShowProgress)
    {
      return Call("BuildNetworkEx", objLineDatasets, objPointDatasets, objLineFields, objPointFields, objOutputDataSource, strDatasetName, bPointsSplitLines, bShowProgress);
    }

    public bool BuildNetworkEx2(soDatasetArray objLineDatasets, soDatasetArray objPointDatasets, soStrings objLineFields, soStrings objPointFields, object objOutputDataSource, string strDatasetName, bool bSplitIntersectingLines, object bShowProgress)
    {
      return Call("BuildNetworkEx2", objLineDatasets, objPointDatasets, objLineFields, objPointFields, objOutputDataSource, strDatasetName, bSplitIntersectingLines, bShowProgress);
    }

    public bool AppendPointsToNetwork(soDatasetVector objNetworkDataset, soDatasetArray objPointDatasets, soStrings objPointFields, object bShowProgress)
    {
      return Call("AppendPointsToNetwork", objNetworkDataset, objPointDatasets, objPointFields, bShowProgress);
    }

    public bool AppendLinesToNetwork(soDatasetVector objNetworkDataset, soDatasetArray objLineDatasets, soStrings objLineFields, bool bIsLineIntersectItself, object bShowProgress)
    {
      return Call("AppendLinesToNetwork", objNetworkDataset, objLineDatasets, objLineFields, bIsLineIntersectItself, bShowProgress);
    }

    public bool AppendTwoNetworks(soDatasetVector objNetworkDataset1, soDatasetVector objNetworkDataset2, soStrings objLineFields, soStrings objPointFields, object bShowProgress)
    {
      return Call("AppendTwoNetworks", objNetworkDataset1, objNetworkDataset2, objLineFields, objPointFields, bShowProgress);
    }

    public bool AppendPointsAndLinesToNetwork(soDatasetVector objNetworkDataset, soDatasetArray objLineDatasets, soDatasetArray objPointDatasets, soStrings objLineFields, soStrings objPointFields, bool bSplitIntersectingLines, object bShowProgress)
    {
      return Call("AppendPointsAndLinesToNetwork", objNetworkDataset, objLineDatasets, objPointDatasets, objLineFields, objPointFields, bSplitIntersectingLines, bShowProgress);
    }

    public void AboutBox()
    {
      Received("AboutBox");
    }
  }

  public class Checker : StandIn, IsoTopoCheck
  {
    public soDatasetVector CheckTopoError(object objBeChecked, object objCompares, soLongArray objTopoRules, soDataSource objDataSourceRes, string strDatasetName)
    {
      Received("CheckTopoError", objBeChecked, objCompares, objTopoRules, objDataSourceRes, strDatasetName);
      return Created(strDatasetName, objBeChecked, objTopoRules, objDataSourceRes);
    }

    public double ComputeDefaultTolerance(soDatasetVector objDatasetBeChecked)
    {
      Received("ComputeDefaultTolerance", objDatasetBeChecked);
      return objDatasetBeChecked == null ? 0 : 0.0001;
    }

    public soDatasetVector CheckTopoErrorEx(object objBeChecked, object objCompare, int nTopoRule, soDataSource objDataSourceRes, string strDatasetName)
    {
      Received("CheckTopoErrorEx", objBeChecked, objCompare, nTopoRule, objDataSourceRes, strDatasetName);
      return Created(strDatasetName, objBeChecked, objDataSourceRes);
    }

    public soDatasetVector CheckMiniBendLines(object objDatasetBeChecked, soDataSource objDataSourceRes, string strDatasetName, double dAngle)
    {
      Received("CheckMiniBendLines", objDatasetBeChecked, objDataSourceRes, strDatasetName, dAngle);
      return Created(strDatasetName, objDatasetBeChecked, objDataSourceRes);
    }

    public bool FixTopoError(soDatasetVector objLineDataset, soDatasetVector objErrorDataset)
    {
      return Call("FixTopoError", objLineDataset, objErrorDataset);
    }

    public bool CleanSingleRepeatedLine(soDatasetVector objLineDataset, soGeoLine objErrorLine, int nTopoRule, int nID)
    {
      return Call("CleanSingleRepeatedLine", objLineDataset, objErrorLine, nTopoRule, nID);
    }

    public bool MergeSinglePseudoNodes(soDatasetVector objLineDataset, soGeoPoint objErrorPoint, int nTopoRule, int nFromID, int nToID)
    {
      return Call("MergeSinglePseudoNodes", objLineDataset, objErrorPoint, nTopoRule, nFromID, nToID);
    }
  }
}
