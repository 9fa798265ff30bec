/*
 * Declares a COM dispatch interface with seven extern methods. The runtime forwards each call
 * through IDispatch by dispatch ID, and none of them has a managed body. The three check methods
 * take the input as an IDispatch object plus a SuperMapLib data source and BSTR name, and they
 * return an soDatasetVector. The other methods take soDatasetVector, soGeoLine or soGeoPoint
 * arguments and return a bool or a double. The interface holds no state of its own, so any
 * required call order lies with the COM object behind it.
 */
namespace SuperTopoLib {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The GUID is the interface ID used for QueryInterface. InterfaceIsIDispatch makes every call
    /// late-bound, so the DispId on each method selects the member invoked, not the method's
    /// position in this list.
    /// </summary>
    [Guid("C17E3C21-5E45-471F-AEDC-57DCBAF50B13")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface IsoTopoCheck {
        
        /// <summary>
        /// Parameters marked IDispatch accept any object that exposes IDispatch, so a wrong object
        /// type surfaces only when the call runs, not at compile time. The dataset name crosses as
        /// a BSTR.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        SuperMapLib.soDatasetVector CheckTopoError([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object objBeChecked, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object objCompares, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SuperMapLib.soLongArray objTopoRules, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SuperMapLib.soDataSource objDataSourceRes, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strDatasetName);
        
        /// <summary>
        /// The dataset crosses as a typed SuperMapLib interface pointer rather than IDispatch, so
        /// the compiler checks it. The double comes back with no marshaling attribute needed.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        double ComputeDefaultTolerance([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SuperMapLib.soDatasetVector objDatasetBeChecked);
        
        /// <summary>
        /// Where CheckTopoError takes an soLongArray and an object named in the plural, this form
        /// takes a single int and a single compare object. The remaining parameters keep the same
        /// order and marshaling.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        SuperMapLib.soDatasetVector CheckTopoErrorEx([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object objBeChecked, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object objCompare, int nTopoRule, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SuperMapLib.soDataSource objDataSourceRes, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strDatasetName);
        
        /// <summary>
        /// The angle is a plain double placed last, after the data source and BSTR name that the
        /// other check methods also take.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        SuperMapLib.soDatasetVector CheckMiniBendLines([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object objDatasetBeChecked, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SuperMapLib.soDataSource objDataSourceRes, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strDatasetName, double dAngle);
        
        /// <summary>
        /// This method and the two after it take the line dataset first and report only a bool, so
        /// the caller learns success or failure but no detail.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool FixTopoError([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SuperMapLib.soDatasetVector objLineDataset, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SuperMapLib.soDatasetVector objErrorDataset);
        
        [DispId(8)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool CleanSingleRepeatedLine([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SuperMapLib.soDatasetVector objLineDataset, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SuperMapLib.soGeoLine objErrorLine, int nTopoRule, int nID);
        
        /// <summary>
        /// Takes two int IDs where CleanSingleRepeatedLine takes one, and an soGeoPoint instead of
        /// an soGeoLine. All the ints pass as plain values, so a swapped pair still compiles.
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool MergeSinglePseudoNodes([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SuperMapLib.soDatasetVector objLineDataset, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SuperMapLib.soGeoPoint objErrorPoint, int nTopoRule, int nFromID, int nToID);
    }
}
