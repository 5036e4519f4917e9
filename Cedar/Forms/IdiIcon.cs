namespace Cedar.Forms {

	/// <summary>
	/// The stock icons of the system (the IDI_* identifiers) a dialog can show.
	/// </summary>
	public enum IdiIcon {
		Application = 32512,
		Hand = 32513,
		Question = 32514,
		Exclamation = 32515,
		Asterisk = 32516,
		WinLogo = 32517
	}
}
