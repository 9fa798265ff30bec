/*
 * Declares the managed bindings through which .NET code calls two COM components that work on
 * SuperMapLib datasets. _DSuperTopo lists the dispatch methods, and SuperTopo joins them with the
 * ReadyStateChange event so that one reference exposes both. The CoClass attributes let "new
 * SuperTopo()" and "new soTopoCheck()" create the registered objects. Every call crosses COM
 * marshaling: strings go out as BSTRs, parameters marked IDispatch need a dispatch-capable COM
 * object, and SuperMapLib types cross as interface pointers. seTopoRule gives names to a set of
 * integer rule codes.
 */
namespace SuperTopoLib
{
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  /// <summary>
  /// InterfaceIsIDispatch makes this a dispatch-only interface. Every call goes through IDispatch
  /// by its DispId, not by its position in the list, so the DispId values must match the
  /// component's type library exactly. Reordering members is harmless; changing an id calls a
  /// different method or fails.
  /// </summary>
  [ComImport()]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  [Guid("EFAB7BA0-72AD-43E9-B929-F2D6CF560991")]
  [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
  public interface _DSuperTopo
  {
    /// <summary>
    /// Both object parameters are declared as plain object with IDispatch marshaling, so the
    /// compiler accepts any argument. The runtime must obtain an IDispatch pointer from each one at
    /// call time, or the call fails before it reaches the component.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(9)]
    bool BuildPolygons([MarshalAs(UnmanagedType.IDispatch)] object objSrcDataset, [MarshalAs(UnmanagedType.IDispatch)] object objDestDataSource, [MarshalAs(UnmanagedType.BStr)] string strDestDataset);
    /// <summary>
    /// The parameters have the same shape as BuildPolygons. A dispatch call carries only the
    /// DispId, not the method name, so the 10 here is the only thing that tells the two operations
    /// apart.
    /// </summary>
    [DispId(10)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    bool BuildNetwork([MarshalAs(UnmanagedType.IDispatch)] object objSrcDataset, [MarshalAs(UnmanagedType.IDispatch)] object objDestDataSource, [MarshalAs(UnmanagedType.BStr)] string strDestDataset);
    /// <summary>
    /// Clean takes only the source dataset. CleanEx, with DispId 17, accepts the same dataset plus
    /// an optional output target.
    /// </summary>
    [DispId(11)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    bool Clean([MarshalAs(UnmanagedType.IDispatch)] object objSrcDataset);
    [DispId(12)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    bool CheckErrors([MarshalAs(UnmanagedType.IDispatch)] object objSrcDataset);
    /// <summary>
    /// All three arguments cross as BSTRs, and a null C# string is sent as a null BSTR.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(13)]
    bool RegisterForRuntime([MarshalAs(UnmanagedType.BStr)] string strUser, [MarshalAs(UnmanagedType.BStr)] string strCompany, [MarshalAs(UnmanagedType.BStr)] string strSerialNo);
    /// <summary>
    /// Here the parameters and the result are typed SuperMapLib interfaces, so the compiler checks
    /// the argument types. The returned soDatasetVector is a runtime wrapper around the component's
    /// object.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    [DispId(14)]
    SuperMapLib.soDatasetVector CreateTRN([MarshalAs(UnmanagedType.Interface)] SuperMapLib.soDatasetVector objNetworkDT, [MarshalAs(UnmanagedType.Interface)] SuperMapLib.soQueryDef objNodeFilter, [MarshalAs(UnmanagedType.Interface)] SuperMapLib.soDataSource objOutputDataSource, [MarshalAs(UnmanagedType.BStr)] string strTRNName);
    /// <summary>
    /// objOutputDataSource and strDatasetName are typed object and marshaled as VARIANTs, so the
    /// name is not checked as a string at compile time. Either one may be left out, and the
    /// component then receives a missing-parameter VARIANT.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(17)]
    bool CleanEx([MarshalAs(UnmanagedType.IDispatch)] object objSrcDataset, [Optional, MarshalAs(UnmanagedType.Struct)] object objOutputDataSource, [Optional, MarshalAs(UnmanagedType.Struct)] object strDatasetName);
    [DispId(19)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    bool ExtractBorder([MarshalAs(UnmanagedType.Interface)] SuperMapLib.soDatasetVector objRegionDataset, [MarshalAs(UnmanagedType.Interface)] SuperMapLib.soDataSource objDatasource, [MarshalAs(UnmanagedType.BStr)] string strDatasetName, [MarshalAs(UnmanagedType.BStr)] string strRegionIDField, bool bUseProcess);
    /// <summary>
    /// bShowProgress is a VARIANT, not a bool: pass a boxed true or false, or omit it. The required
    /// bool before it is marshaled directly.
    /// </summary>
    [DispId(20)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    bool PointSplitLine([MarshalAs(UnmanagedType.Interface)] SuperMapLib.soDatasetVector objPointDataset, [MarshalAs(UnmanagedType.Interface)] SuperMapLib.soDatasetVector objLineDataset, bool bSplitIntersectingLines, [Optional, MarshalAs(UnmanagedType.Struct)] object bShowProgress);
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(21)]
    bool GetLRPolygon([MarshalAs(UnmanagedType.Interface)] SuperMapLib.soDatasetVector objRegionDataset, [MarshalAs(UnmanagedType.Interface)] SuperMapLib.soDatasetVector objLineDataset, bool bUseProcess);
    /// <summary>
    /// This method takes soRecordset objects instead of datasets, so the caller decides which
    /// records of the lines and regions take part.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(22)]
    bool RegionsSplitLines([MarshalAs(UnmanagedType.Interface)] SuperMapLib.soRecordset objLines, [MarshalAs(UnmanagedType.Interface)] SuperMapLib.soRecordset objRegions, [Optional, MarshalAs(UnmanagedType.Struct)] object bShowProgress);
    /// <summary>
    /// This method has the same signature as BuildNetworkEx2 except for the name of the seventh
    /// flag. Swapping the DispIds 23 and 24 would silently run the other operation.
    /// </summary>
    [DispId(23)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    bool BuildNetworkEx([MarshalAs(UnmanagedType.Interface)] SuperMapLib.soDatasetArray objLineDatasets, [MarshalAs(UnmanagedType.Interface)] SuperMapLib.soDatasetArray objPointDatasets, [MarshalAs(UnmanagedType.Interface)] SuperMapLib.soStrings objLineFields, [MarshalAs(UnmanagedType.Interface)] SuperMapLib.soStrings objPointFields, [MarshalAs(UnmanagedType.IDispatch)] object objOutputDataSource, [MarshalAs(UnmanagedType.BStr)] string strDatasetName, bool bPointsSplitLines, [Optional, MarshalAs(UnmanagedType.Struct)] object bShowProgress);
    [DispId(24)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    bool BuildNetworkEx2([MarshalAs(UnmanagedType.Interface)] SuperMapLib.soDatasetArray objLineDatasets, [MarshalAs(UnmanagedType.Interface)] SuperMapLib.soDatasetArray objPointDatasets, [MarshalAs(UnmanagedType.Interface)] SuperMapLib.soStrings objLineFields, [MarshalAs(UnmanagedType.Interface)] SuperMapLib.soStrings objPointFields, [MarshalAs(UnmanagedType.IDispatch)] object objOutputDataSource, [MarshalAs(UnmanagedType.BStr)] string strDatasetName, bool bSplitIntersectingLines, [Optional, MarshalAs(UnmanagedType.Struct)] object bShowProgress);
    /// <summary>
    /// The append methods each take an existing network dataset first and end with the optional
    /// bShowProgress VARIANT described at PointSplitLine.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(25)]
    bool AppendPointsToNetwork([MarshalAs(UnmanagedType.Interface)] SuperMapLib.soDatasetVector objNetworkDataset, [MarshalAs(UnmanagedType.Interface)] SuperMapLib.soDatasetArray objPointDatasets, [MarshalAs(UnmanagedType.Interface)] SuperMapLib.soStrings objPointFields, [Optional, MarshalAs(UnmanagedType.Struct)] object bShowProgress);
    [DispId(26)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    bool AppendLinesToNetwork([MarshalAs(UnmanagedType.Interface)] SuperMapLib.soDatasetVector objNetworkDataset, [MarshalAs(UnmanagedType.Interface)] SuperMapLib.soDatasetArray objLineDatasets, [MarshalAs(UnmanagedType.Interface)] SuperMapLib.soStrings objLineFields, bool bIsLineIntersectItself, [Optional, MarshalAs(UnmanagedType.Struct)] object bShowProgress);
    /// <summary>
    /// Two whole network datasets are combined here. The soStrings line and point field lists are
    /// passed alongside them, as in BuildNetworkEx.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(27)]
    bool AppendTwoNetworks([MarshalAs(UnmanagedType.Interface)] SuperMapLib.soDatasetVector objNetworkDataset1, [MarshalAs(UnmanagedType.Interface)] SuperMapLib.soDatasetVector objNetworkDataset2, [MarshalAs(UnmanagedType.Interface)] SuperMapLib.soStrings objLineFields, [MarshalAs(UnmanagedType.Interface)] SuperMapLib.soStrings objPointFields, [Optional, MarshalAs(UnmanagedType.Struct)] object bShowProgress);
    [DispId(28)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    bool AppendPointsAndLinesToNetwork([MarshalAs(UnmanagedType.Interface)] SuperMapLib.soDatasetVector objNetworkDataset, [MarshalAs(UnmanagedType.Interface)] SuperMapLib.soDatasetArray objLineDatasets, [MarshalAs(UnmanagedType.Interface)] SuperMapLib.soDatasetArray objPointDatasets, [MarshalAs(UnmanagedType.Interface)] SuperMapLib.soStrings objLineFields, [MarshalAs(UnmanagedType.Interface)] SuperMapLib.soStrings objPointFields, bool bSplitIntersectingLines, [Optional, MarshalAs(UnmanagedType.Struct)] object bShowProgress);
    /// <summary>
    /// A negative DispId falls in the range OLE Automation reserves for standard members, so this
    /// id must stay as written.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(-552)]
    void AboutBox();
  }

  /// <summary>
  /// The coclass interface: "new SuperTopo()" creates a SuperTopoClass.
  /// </summary>
  [ComImport()]
  [Guid("EFAB7BA0-72AD-43E9-B929-F2D6CF560991")]
  [CoClass(typeof(SuperTopoClass))]
  public interface SuperTopo : _DSuperTopo, _DSuperTopoEvents_Event
  {
  }

  /// <summary>
  /// This is the outgoing interface the component calls back on. It has its own Guid, separate from
  /// _DSuperTopo, and that Guid is the one used to connect to the events.
  /// </summary>
  [TypeLibType(TypeLibTypeFlags.FDispatchable), Guid("6B9C2C18-67DF-4017-85D9-18CE45B3ED1E"), ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface _DSuperTopoEvents
  {
    /// <summary>
    /// The callback carries no arguments, so a handler learns only that the event occurred. Like
    /// AboutBox, it uses a reserved negative DispId that must not change.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(-609)]
    void ReadyStateChange();
  }

  /// <summary>
  /// ComVisible(false) keeps this delegate out of what is exposed to COM. It exists only so managed
  /// handlers can be attached to ReadyStateChange.
  /// </summary>
  [ComVisible(false)]
  public delegate void _DSuperTopoEvents_ReadyStateChangeEventHandler();

  /// <summary>
  /// The managed face of _DSuperTopoEvents; a subscription goes through the provider named here.
  /// </summary>
  [ComEventInterface(typeof(_DSuperTopoEvents), typeof(_DSuperTopoEvents_EventProvider))]
  [ComVisible(false)]
  public interface _DSuperTopoEvents_Event
  {
    /// <summary>
    /// Adding or removing a handler here runs through the event provider type named in
    /// ComEventInterface, not through a field on the COM object.
    /// </summary>
    event _DSuperTopoEvents_ReadyStateChangeEventHandler ReadyStateChange;
  }

  /// <summary>
  /// Only the integer values cross the COM boundary, so each rule is identified by its number, not
  /// by its name or its position. Changing a value changes which rule the component receives.
  /// </summary>
  [Guid("D774DBD8-F37F-4579-B7E0-4184F0E8046C")]
  public enum seTopoRule
  {
    sctAreaNoOverlap = 1,
    sctAreaNoGaps = 2,
    sctAreaNoOverlapWith = 3,
    sctAreaCoveredByAreaClass = 4,
    /// <summary>
    /// The numbering skips 5 and continues at 6.
    /// </summary>
    sctAreaCoveredByArea = 6,
    sctAreaBoundaryCoveredByLine = 7,
    sctAreaBoundaryCoveredByAreaBoundary = 8,
    sctAreaContainPoint = 9,
    sctLineNoIntersection = 10,
    sctLineNoOverlap = 11,
    sctLineNoDangles = 12,
    sctLineNoPseudonodes = 13,
    sctLineNoOverlapWith = 14,
    sctLineNoIntersectOrInteriorTouch = 15,
    sctLineNoSelfOverlap = 16,
    sctLineNoSelfIntersect = 17,
    sctLineBeCoveredByLineClass = 18,
    sctLineCoveredByAreaBoundary = 19,
    sctLineEndpointCoveredByPoint = 20,
    sctPointCoveredByLine = 21,
    sctPointCoveredByAreaBoundary = 22,
    sctPointContainedByArea = 23,
    sctPointBeCoveredByLineEndPoint = 24,
    sctNoMultipart = 25,
    sctPointNoIdentical = 26,
    sctPointNotContainedByArea = 27,
    sctLineNotContainedByArea = 28,
    sctAreaNoOverlapOnBoundary = 29,
    sctAreaNoSelfIntersect = 30,
    /// <summary>
    /// 0x1f is 31, which continues the sequence after 30.
    /// </summary>
    sctLineNoIntersectionWith = 0x1f
  }

  /// <summary>
  /// The coclass interface: "new soTopoCheck()" creates a soTopoCheckClass.
  /// </summary>
  [ComImport()]
  [Guid("C17E3C21-5E45-471F-AEDC-57DCBAF50B13")]
  [CoClass(typeof(soTopoCheckClass))]
  public interface soTopoCheck : IsoTopoCheck
  {
  }

  /// <summary>
  /// ComImport with this Guid means "new soTopoCheckClass()" creates the COM object registered
  /// under that class id. The extern members have no managed body and are forwarded to the object
  /// by the runtime. ClassInterfaceType.None means no class interface is generated, so callers go
  /// through the declared interfaces. FCanCreate marks the class as creatable.
  /// </summary>
  [Guid("99268B7B-E8DA-446A-B3EE-1D072153AABF"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), ComImport]
  public class soTopoCheckClass : IsoTopoCheck, soTopoCheck
  {
    /// <summary>
    /// objBeChecked and objCompares are marshaled as IDispatch, while several rules travel together
    /// in one soLongArray. CheckTopoErrorEx instead takes a single rule as an int.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    [DispId(3)]
    public virtual extern SuperMapLib.soDatasetVector CheckTopoError([MarshalAs(UnmanagedType.IDispatch)] object objBeChecked, [MarshalAs(UnmanagedType.IDispatch)] object objCompares, [MarshalAs(UnmanagedType.Interface)] SuperMapLib.soLongArray objTopoRules, [MarshalAs(UnmanagedType.Interface)] SuperMapLib.soDataSource objDataSourceRes, [MarshalAs(UnmanagedType.BStr)] string strDatasetName);
    /// <summary>
    /// The tolerance comes back as a double computed by the component from the dataset passed in.
    /// </summary>
    [DispId(4)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    public virtual extern double ComputeDefaultTolerance([MarshalAs(UnmanagedType.Interface)] SuperMapLib.soDatasetVector objDatasetBeChecked);
    /// <summary>
    /// nTopoRule is a plain int, so a seTopoRule value must be cast. For example,
    /// (int)seTopoRule.sctLineNoDangles sends 12.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    [DispId(5)]
    public virtual extern SuperMapLib.soDatasetVector CheckTopoErrorEx([MarshalAs(UnmanagedType.IDispatch)] object objBeChecked, [MarshalAs(UnmanagedType.IDispatch)] object objCompare, int nTopoRule, [MarshalAs(UnmanagedType.Interface)] SuperMapLib.soDataSource objDataSourceRes, [MarshalAs(UnmanagedType.BStr)] string strDatasetName);
    /// <summary>
    /// dAngle is passed through as a double. The dataset to check is an IDispatch object, while the
    /// result source is a typed soDataSource.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(6)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern SuperMapLib.soDatasetVector CheckMiniBendLines([MarshalAs(UnmanagedType.IDispatch)] object objDatasetBeChecked, [MarshalAs(UnmanagedType.Interface)] SuperMapLib.soDataSource objDataSourceRes, [MarshalAs(UnmanagedType.BStr)] string strDatasetName, double dAngle);
    /// <summary>
    /// Both arguments are typed line and error datasets, and the result is returned as a bool.
    /// </summary>
    [DispId(7)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    public virtual extern bool FixTopoError([MarshalAs(UnmanagedType.Interface)] SuperMapLib.soDatasetVector objLineDataset, [MarshalAs(UnmanagedType.Interface)] SuperMapLib.soDatasetVector objErrorDataset);
    /// <summary>
    /// This call works on one soGeoLine at a time together with a rule number and an id, unlike
    /// FixTopoError, which takes a whole error dataset.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(8)]
    public virtual extern bool CleanSingleRepeatedLine([MarshalAs(UnmanagedType.Interface)] SuperMapLib.soDatasetVector objLineDataset, [MarshalAs(UnmanagedType.Interface)] SuperMapLib.soGeoLine objErrorLine, int nTopoRule, int nID);
    /// <summary>
    /// This call follows the same single-item pattern with a soGeoPoint, but it takes two ids,
    /// nFromID and nToID, instead of one.
    /// </summary>
    [DispId(9)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    public virtual extern bool MergeSinglePseudoNodes([MarshalAs(UnmanagedType.Interface)] SuperMapLib.soDatasetVector objLineDataset, [MarshalAs(UnmanagedType.Interface)] SuperMapLib.soGeoPoint objErrorPoint, int nTopoRule, int nFromID, int nToID);
  }
}
