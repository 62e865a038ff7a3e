namespace Intel.Mobile.WiMAXCU.BizTier
{
	/// <summary>
	/// Select one of the Dashboard's controls
	/// </summary>
	public enum DashboardControlEnum
	{ 
		// Connection Panel
		ConnectionPanel_HelpBtn,
		/// <summary>
		/// Values are implicit and positional; adding a control anywhere but the end renumbers the
		/// ones after it.
		/// </summary>
		ConnectionPanel_OptionsBtn,
		ConnectionPanel_RadioOnOffRBG,
		ConnectionPanel_ConnectBtn,
		ConnectionPanel_DetailsBtn,
		ConnectionPanel_DisconnectBtn,
		ConnectionPanel_SearchBtn,

		// Network List Panel
		NetworkListPanel_NetworkListBox,
		/// <summary>
		/// NetworkListPanel_ConnectBtn and TaskTrayMenu_Connect are separate members from
		/// ConnectionPanel_ConnectBtn, so each connect control is selected on its own.
		/// </summary>
		NetworkListPanel_SearchForNetworksBtn,
		NetworkListPanel_ConnectBtn,

        // Taskbar Tray
        TaskTrayMenu_Connect,
        TaskTrayMenu_Disconnect,
        TaskTrayMenu_RadioOnOff,

		// General
		Window_ShowHideNetworkListLinkLabel
	}
}
