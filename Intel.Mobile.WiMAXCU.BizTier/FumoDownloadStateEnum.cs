/*
 * Three download states with fixed numeric values: idle, downloading, stopping.
 */
namespace Intel.Mobile.WiMAXCU.BizTier
{
	public enum FumoDownloadStateEnum
	{
		Idle = 0,
		Downloading = 1,
		StoppingDownload = 2
	}
}
