/*
 * Detect module notified at startup, with a pro flag, and on both quit paths.
 */
namespace MelraZo.DataAcquisition.S3Avro.Interfaces
{
	interface IApplicationLifecycleDetectModule : IDetectModule
	{
		void Startup(bool isProVersion);
		void QuitViaMainUI();
		void QuitViaSystray();
	}
}
