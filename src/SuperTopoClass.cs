/*
 * Declares a creatable COM class whose methods are all extern stubs that the runtime routes to the
 * COM object by dispatch ID. Inputs cross as IDispatch objects, typed SuperMapLib interface
 * pointers, BSTR strings or, for optional arguments, VARIANTs. Each method returns a bool, except
 * CreateTRN, which returns an soDatasetVector, and AboutBox, which returns nothing. The class
 * keeps no managed state, and its one event is wired through the connection-point helper classes.
 */
namespace SuperTopoLib {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Runtime.CompilerServices;
    
    
    /// <summary>
    /// ComImport with this GUID as the CLSID means that new SuperTopoClass() asks COM to create the
    /// object instead of running a managed constructor. Creation therefore fails with a
    /// COMException if the class is not registered. The type library flags mark the type as
    /// creatable, licensed and a control, and ClassInterface None means no managed class interface
    /// is generated.
    /// </summary>
    [Guid("11FCBBE9-0BB1-4DA4-A2F2-85EB64041E1B")]
    [ComSourceInterfaces("SuperTopoLib._DSuperTopoEvents\0\0")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FLicensed | TypeLibTypeFlags.FControl)]
    [ComImport()]
    public class SuperTopoClass : _DSuperTopo, SuperTopo, _DSuperTopoEvents_Event {
        
        /// <summary>
        /// The source and destination both cross as IDispatch, so any COM object compiles here, and
        /// the destination name is sent as a BSTR. A false return is the only failure signal the
        /// signature declares.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(9)]
        public virtual extern bool BuildPolygons([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object objSrcDataset, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object objDestDataSource, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strDestDataset);
        
        /// <summary>
        /// Same parameter types and order as BuildPolygons, so the two calls are interchangeable to
        /// the compiler. Only DispId 10 versus 9 tells them apart on the COM side.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(10)]
        public virtual extern bool BuildNetwork([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object objSrcDataset, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object objDestDataSource, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strDestDataset);
        
        /// <summary>
        /// Takes only the source object. CleanEx adds two optional VARIANT arguments after the same
        /// source parameter.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(11)]
        public virtual extern bool Clean([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object objSrcDataset);
        
        /// <summary>
        /// Has the same single-parameter list as Clean, so swapping the two calls still compiles.
        /// Only the ID sent to Invoke differs, 12 instead of 11.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(12)]
        public virtual extern bool CheckErrors([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object objSrcDataset);
        
        /// <summary>
        /// All three arguments are marshaled as BSTRs and only a bool comes back, so the caller
        /// cannot tell which argument caused a false result.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(13)]
        public virtual extern bool RegisterForRuntime([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strUser, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strCompany, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strSerialNo);
        
        /// <summary>
        /// The only method here that returns a dataset. Four typed SuperMapLib interfaces and a
        /// BSTR name go in, and the result arrives as a COM interface pointer that the caller holds
        /// as a runtime-callable wrapper.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(14)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern SuperMapLib.soDatasetVector CreateTRN([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SuperMapLib.soDatasetVector objNetworkDT, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SuperMapLib.soQueryDef objNodeFilter, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SuperMapLib.soDataSource objOutputDataSource, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strTRNName);
        
        /// <summary>
        /// The two trailing arguments are VARIANTs marked Optional, so callers may omit both.
        /// Because strDatasetName is typed object rather than string, a string passed there travels
        /// inside a VARIANT instead of as a bare BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(17)]
        public virtual extern bool CleanEx([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object objSrcDataset, [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object objOutputDataSource, [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object strDatasetName);
        
        /// <summary>
        /// bUseProcess is a plain bool here, not an optional VARIANT as bShowProgress is elsewhere,
        /// so it must always be supplied. strRegionIDField is a second BSTR placed after the
        /// dataset name.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(19)]
        public virtual extern bool ExtractBorder([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SuperMapLib.soDatasetVector objRegionDataset, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SuperMapLib.soDataSource objDatasource, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strDatasetName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strRegionIDField, bool bUseProcess);
        
        /// <summary>
        /// bShowProgress is declared as an Optional object marshaled as Struct, so it crosses as a
        /// VARIANT. At the marshaling level, a boxed bool and an omitted argument are both
        /// accepted.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(20)]
        public virtual extern bool PointSplitLine([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SuperMapLib.soDatasetVector objPointDataset, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SuperMapLib.soDatasetVector objLineDataset, bool bSplitIntersectingLines, [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object bShowProgress);
        
        /// <summary>
        /// Both datasets go in as typed soDatasetVector pointers rather than IDispatch. Because
        /// they share one type, the compiler cannot catch the two being swapped.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(21)]
        public virtual extern bool GetLRPolygon([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SuperMapLib.soDatasetVector objRegionDataset, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SuperMapLib.soDatasetVector objLineDataset, bool bUseProcess);
        
        /// <summary>
        /// The only method that takes soRecordset arguments, lines first and regions second,
        /// followed by the same optional progress VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(22)]
        public virtual extern bool RegionsSplitLines([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SuperMapLib.soRecordset objLines, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SuperMapLib.soRecordset objRegions, [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object bShowProgress);
        
        /// <summary>
        /// BuildNetworkEx and BuildNetworkEx2 have identical parameter types and order and differ
        /// only in DispId and the name of the seventh bool, so a positional call compiles against
        /// either. The output data source is IDispatch while the dataset arrays and field lists are
        /// typed.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(23)]
        public virtual extern bool BuildNetworkEx([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SuperMapLib.soDatasetArray objLineDatasets, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SuperMapLib.soDatasetArray objPointDatasets, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SuperMapLib.soStrings objLineFields, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SuperMapLib.soStrings objPointFields, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object objOutputDataSource, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strDatasetName, bool bPointsSplitLines, [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object bShowProgress);
        
        /// <summary>
        /// Same eight-parameter shape as BuildNetworkEx, dispatched as ID 24.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(24)]
        public virtual extern bool BuildNetworkEx2([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SuperMapLib.soDatasetArray objLineDatasets, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SuperMapLib.soDatasetArray objPointDatasets, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SuperMapLib.soStrings objLineFields, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SuperMapLib.soStrings objPointFields, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object objOutputDataSource, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strDatasetName, bool bSplitIntersectingLines, [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object bShowProgress);
        
        /// <summary>
        /// Unlike the BuildNetwork methods, the Append methods take an existing soDatasetVector
        /// first, pass no output data source or name, and return only a bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(25)]
        public virtual extern bool AppendPointsToNetwork([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SuperMapLib.soDatasetVector objNetworkDataset, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SuperMapLib.soDatasetArray objPointDatasets, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SuperMapLib.soStrings objPointFields, [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object bShowProgress);
        
        /// <summary>
        /// The bool bIsLineIntersectItself is required and sits before the optional progress
        /// VARIANT, so omitting it is a compile error while omitting bShowProgress is not.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(26)]
        public virtual extern bool AppendLinesToNetwork([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SuperMapLib.soDatasetVector objNetworkDataset, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SuperMapLib.soDatasetArray objLineDatasets, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SuperMapLib.soStrings objLineFields, bool bIsLineIntersectItself, [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object bShowProgress);
        
        /// <summary>
        /// Takes two network datasets of the same type plus separate line and point field lists.
        /// Argument order matters, because the compiler cannot catch a swap of either pair.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(27)]
        public virtual extern bool AppendTwoNetworks([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SuperMapLib.soDatasetVector objNetworkDataset1, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SuperMapLib.soDatasetVector objNetworkDataset2, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SuperMapLib.soStrings objLineFields, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SuperMapLib.soStrings objPointFields, [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object bShowProgress);
        
        /// <summary>
        /// Combines the parameters of the two previous append forms. Lines come before points in
        /// both the dataset arrays and the field lists, then the required bool, then the optional
        /// progress VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(28)]
        public virtual extern bool AppendPointsAndLinesToNetwork([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SuperMapLib.soDatasetVector objNetworkDataset, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SuperMapLib.soDatasetArray objLineDatasets, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SuperMapLib.soDatasetArray objPointDatasets, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SuperMapLib.soStrings objLineFields, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SuperMapLib.soStrings objPointFields, bool bSplitIntersectingLines, [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object bShowProgress);
        
        /// <summary>
        /// -552 is the standard ActiveX dispatch ID for showing an about box, and the method takes
        /// and returns nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(-552)]
        public virtual extern void AboutBox();
        
        /// <summary>
        /// Raised by the control through _DSuperTopoEvents; the runtime subscribes through
        /// _DSuperTopoEvents_EventProvider.
        /// </summary>
        [method: MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern event _DSuperTopoEvents_ReadyStateChangeEventHandler ReadyStateChange;
    }
}
