/*
 * Carries a scan's error code and message to COM callers. PTIScanResult copies both from the
 * engine's ScanResult once in its constructor, and the interface exposes them read-only.
 */
using System.Runtime.InteropServices;
using Intuit.Applications.PTI.Engine;

namespace Intuit.Applications.PTISL
{
	[ComVisible(true), Guid("7EE66BA2-A6E2-4A39-9986-6C49F99A7F0A")]
	public interface IPTIScanResult
	{
		int ErrorCode { get; }
		string ErrorMessage { get; }
	}

	[Guid("1BC325DF-13F5-45AE-A045-7D6BEE6DB76C")]
	public class PTIScanResult : IPTIScanResult
	{
		public int ErrorCode { get; set; }
		public string ErrorMessage { get; set; }

		public PTIScanResult(ScanResult scanStatus)
		{
			ErrorCode = scanStatus.ErrorCode;
			ErrorMessage = scanStatus.ErrorMessage;
		}
	}
}
