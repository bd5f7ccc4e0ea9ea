/*
 * Declares direct P/Invoke entry points into the native pwbridge.dll for ProjectWise login,
 * location and document selection, check-out, check-in, document creation, error lookup and
 * freeing. The class holds no state and adds no checks, so any call order or pairing the native
 * side expects is left to callers. Parameters typed as string are passed as UTF-16 because of
 * CharSet.Unicode, while IntPtr parameters and results are raw native pointers that the caller
 * marshals itself.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace LandaRa
{
   public static class PWFunc
   {
      #region DLL Imports

      /// <summary>
      /// The native library is loaded on the first call to any of these methods, so a missing
      /// pwbridge.dll shows up there as DllNotFoundException and not at startup; a bool result
      /// marshals by default as a four-byte Win32 BOOL.
      /// </summary>
      [DllImport("pwbridge.dll", CharSet = CharSet.Unicode)]
      public static extern bool PWLoginDlg();

      /// <summary>
      /// Returns a native string pointer; reading it needs a call such as Marshal.PtrToStringUni.
      /// </summary>
      [DllImport("pwbridge.dll", CharSet = CharSet.Unicode)]
      public static extern System.IntPtr PWLocation();

      [DllImport("pwbridge.dll", CharSet = CharSet.Unicode)]
      public static extern System.IntPtr PWLocationFileName();

      [DllImport("pwbridge.dll", CharSet = CharSet.Unicode)]
      public static extern Int64 PWSelectLocation(Int64 lProjectId, Int64 lDocumentId);

      [DllImport("pwbridge.dll", CharSet = CharSet.Unicode)]
      public static extern Int64 PWCountDocuments(Int64 lProjectId);

      [DllImport("pwbridge.dll", CharSet = CharSet.Unicode)]
      public static extern Int64 PWSelectDocuments(Int64 lProjectId);

      /// <summary>
      /// Managed strings here reach the native side as UTF-16 pointers that are valid only for the
      /// duration of the call.
      /// </summary>
      [DllImport("pwbridge.dll", CharSet = CharSet.Unicode)]
      public static extern Int64 PWDocExists(string sFile, string sName, Int64 lProjectId);

      [DllImport("pwbridge.dll", CharSet = CharSet.Unicode)]
      public static extern System.IntPtr PWWorkingDir();

      [DllImport("pwbridge.dll", CharSet = CharSet.Unicode)]
      public static extern System.IntPtr PWProjectName();

      [DllImport("pwbridge.dll", CharSet = CharSet.Unicode)]
      public static extern bool PWDocumentCheckOut(ref StringBuilder lworkdir, Int64 lProjectId, Int64 lDocumentId);

      [DllImport("pwbridge.dll", CharSet = CharSet.Unicode)]
      public static extern bool PWDocumentCheckIn(Int64 lProjectId, Int64 lDocumentId);

      [DllImport("pwbridge.dll", CharSet = CharSet.Unicode)]
      public static extern System.IntPtr PWDocumentFileNameAtIndex(Int64 lpProjectId, Int64 docNdx);

      [DllImport("pwbridge.dll", CharSet = CharSet.Unicode)]
      public static extern Int64 PWDocumentIDFromIndex(Int64 docNdx);

      [DllImport("pwbridge.dll", CharSet = CharSet.Unicode)]
      public static extern Int64 PWSelectProjectID();

      /// <summary>
      /// Here and in PWCreateInput the text arguments are IntPtr, so CharSet has no effect on them:
      /// the caller allocates native strings, for example with Marshal.StringToHGlobalUni, and
      /// frees them after the call; the document id is passed by ref so the call can write it back.
      /// </summary>
      [DllImport("pwbridge.dll", CharSet = CharSet.Unicode)]
      public static extern bool PWCreateDGN(ref Int64 lpDocumentId, Int64 lpProjectId, System.IntPtr sSourceFile, System.IntPtr sFileName, System.IntPtr sDesc);

      [DllImport("pwbridge.dll", CharSet = CharSet.Unicode)]
      public static extern bool PWCreateInput(ref Int64 lpDocumentId, Int64 lpProjectId, System.IntPtr sSourceFile, System.IntPtr sFileName, System.IntPtr sDesc);

      [DllImport("pwbridge.dll", CharSet = CharSet.Unicode)]
      public static extern System.IntPtr PWDocumentFileName(ref Int64 lpProjectId, ref Int64 lpDocumentId);

      [DllImport("pwbridge.dll", CharSet = CharSet.Unicode)]
      public static extern bool PWInitialize(UInt32 ulModule);

      [DllImport("pwbridge.dll", CharSet = CharSet.Unicode)]
      public static extern System.IntPtr PWGetLastErrorId();

      [DllImport("pwbridge.dll", CharSet = CharSet.Unicode)]
      public static extern System.IntPtr PWGetLastErrorMessage();

      [DllImport("pwbridge.dll", CharSet = CharSet.Unicode)]
      public static extern System.IntPtr PWGetLastErrorDetail();

      [DllImport("pwbridge.dll", CharSet = CharSet.Unicode)]
      public static extern Int64 PWGetApplicationIdForNOTEFiles();

      [DllImport("pwbridge.dll", CharSet = CharSet.Unicode)]
      public static extern System.IntPtr PWDocumentFileName2(ref Int64 lpProjectId, ref Int64 lpDocumentId, Int64 appID);

      [DllImport("pwbridge.dll", CharSet = CharSet.Unicode)]
      public static extern bool PWIsDocCheckedOut(Int64 lpProjectId, Int64 lpDocumentId);

      /// <summary>
      /// Has two outputs: the Int64 return value and the int written through isToMe.
      /// </summary>
      [DllImport("pwbridge.dll", CharSet = CharSet.Unicode)]
      public static extern Int64 PWIsDocCheckedOutToMe(ref int isToMe, Int64 lpProjectId, Int64 lpDocumentId);

      [DllImport("pwbridge.dll", CharSet = CharSet.Unicode)]
      public static extern Int64 PWFreeDocument(Int64 lpProjectId, Int64 lpDocumentId);

      [DllImport("pwbridge.dll", CharSet = CharSet.Unicode)]
      public static extern bool PWSetIntegratedAppClassName(System.IntPtr integratedAppClassName);

      #endregion DLL Imports
   }

}
