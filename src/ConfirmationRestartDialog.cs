using UnityEngine;
/// <summary>
/// A plain class that pairs a restart prompt with yes and no buttons. The texture and skins load
/// from Resources in the constructor, and the centred rect is fixed at that moment. Visibility is a
/// public flag toggled by Show and Hide. The owner must call OnGUI from its own OnGUI, and a button
/// click fires the matching event.
/// </summary>
public class ConfirmationRestartDialog
{
	public delegate void OnClickEvent();
	private GUISkin button_yes;
	private GUISkin button_no;
	private Texture2D dialog;
	public bool isShown;
	private Rect rect;
	public event ConfirmationRestartDialog.OnClickEvent Restart_Button_Yes_OnClick;
	public event ConfirmationRestartDialog.OnClickEvent Restart_Button_No_OnClick;
	public ConfirmationRestartDialog()
	{
		this.dialog = (Texture2D)Resources.Load("Dialogs/Dialog_Restart", typeof(Texture2D));
		this.button_yes = (GUISkin)Resources.Load("GUISkins/Game Play/Button_Yes", typeof(GUISkin));
		this.button_no = (GUISkin)Resources.Load("GUISkins/Game Play/Button_No", typeof(GUISkin));
		// The position is the screen centre minus half the scaled texture size, so later screen
		// size changes do not move it.
		this.rect = new Rect(Screen.width / 2 - Utils.getX(this.dialog.width) / 2f, Screen.height / 2 - Utils.getY(this.dialog.height) / 2f, Utils.getX(this.dialog.width), Utils.getY(this.dialog.height));
	}
	public void Show()
	{
		this.isShown = true;
	}
	public void Hide()
	{
		this.isShown = false;
	}
	public void OnGUI()
	{
		GUI.depth = 1;
		if (this.isShown)
		{
			GUI.DrawTexture(this.rect, this.dialog);
			GUI.skin = this.button_yes;
			if (GUI.Button(new Rect(Utils.getX(260f), Utils.getY(300f), Utils.getX(this.button_yes.button.active.background.width), Utils.getY(this.button_yes.button.active.background.height)), string.Empty))
			{
				// Subscribe to both events before showing the dialog, because a click on an event
				// with no handlers throws.
				this.Restart_Button_Yes_OnClick();
			}
			GUI.skin = this.button_no;
			if (GUI.Button(new Rect(Utils.getX(455f), Utils.getY(300f), Utils.getX(this.button_yes.button.active.background.width), Utils.getY(this.button_yes.button.active.background.height)), string.Empty))
			{
				this.Restart_Button_No_OnClick();
			}
		}
	}
}
