// Stand-in for the AxVBOLock trial-protection ActiveX control, which cannot be had here (and
// Mono has no ActiveX). Only the members frmMixer calls. It always refuses: GetTrialStatus
// answers -1, "not registered", whatever the path, file, setting or date.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace AxVBOLock
{
	public class AxLockIt : Control, ISupportInitialize
	{
		public AxHost.State OcxState { get; set; }
		public bool Hidden { get; set; }

		public void AntiDump() { }
		public void SetPath(string path) { }
		public void AntiCode(bool enable) { }
		public int GetTrialStatus() { return -1; }
		public void BeginInit() { }
		public void EndInit() { }
	}
}
