namespace Infragistics.Shared
{
	using System;

	#region AssemblyVersion

	/// <summary>
	/// This class holds all the constant information about the assembly version information.
	/// </summary>
	internal sealed class AssemblyVersion
	{
        /// <summary>
        /// Major and minor parts of the version, kept equal to the start of Version and appended to
        /// AssemblyName, so "13.1" yields "Infragistics.Documents.Core.v13.1".
        /// </summary>
        public const string MajorMinor				= "13.1";

        public const string Build					= "20131";

        public const string Revision				= "1001";

        /// <summary>
        /// Must stay equal to MajorMinor, Build and Revision joined with dots; it is written out
        /// rather than concatenated.
        /// </summary>
        public const string Version					= "13.1.20131.1001";

		// This constant will always point at the toolbox folder which contains
		// the 16x16 bitmaps used for this version of the product. It changes with each
		// release to reflect the most recent version of the bitmaps.
		//
		public const string ToolBoxBitmapFolder		= "ToolboxBitmaps.CLR2.";

		public const string CompanyName				= "Infragistics Inc.";

		public const string EndCopyrightYear		= "2012";

		/// <summary>
		/// Only major and minor vary here, with build and revision fixed at zero.
		/// </summary>
		public const string SatelliteContractVersion = "13.1.0.0";

		public const string Configuration			= "Release";

		internal const string PublicKeyToken		= "7dd5c3163f2cd0cb";

		// prevent instance
		private AssemblyVersion()
		{
		}
	}
	#endregion // AssemblyVersion
}
