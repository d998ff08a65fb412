using UnityEngine;
/// <summary>
/// A plain class, not a component. Its constructor loads the exit dialog texture and yes/no skins
/// from Resources and centres the dialog once. The owner toggles it with Show and Hide and must
/// call OnGUI from its own OnGUI; button clicks raise the yes or no event.
/// </summary>
public class ConfirmationExitDialog
{
	public delegate void OnClickEvent();
	private GUISkin button_yes;
	private GUISkin button_no;
	private Texture2D dialog;
	public bool isShown;
	private Rect rect;
	public event ConfirmationExitDialog.OnClickEvent Exit_Button_Yes_OnClick;
	public event ConfirmationExitDialog.OnClickEvent Exit_Button_No_OnClick;
	public ConfirmationExitDialog()
	{
		this.dialog = (Texture2D)Resources.Load("Dialogs/Dialog_Exit", typeof(Texture2D));
		this.button_yes = (GUISkin)Resources.Load("GUISkins/Game Play/Button_Yes", typeof(GUISkin));
		this.button_no = (GUISkin)Resources.Load("GUISkins/Game Play/Button_No", typeof(GUISkin));
		// The rect is computed once from the screen size at construction.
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
		// Depth 1 is set on every call, even while the dialog is hidden.
		GUI.depth = 1;
		if (this.isShown)
		{
			GUI.DrawTexture(this.rect, this.dialog);
			GUI.skin = this.button_yes;
			if (GUI.Button(new Rect(Utils.getX(220f), Utils.getY(280f), Utils.getX(this.button_yes.button.active.background.width), Utils.getY(this.button_yes.button.active.background.height)), string.Empty))
			{
				// Both events need a subscriber before the dialog is shown, because invoking an
				// event with no handlers throws.
				this.Exit_Button_Yes_OnClick();
			}
			GUI.skin = this.button_no;
			if (GUI.Button(new Rect(Utils.getX(440f), Utils.getY(280f), Utils.getX(this.button_yes.button.active.background.width), Utils.getY(this.button_yes.button.active.background.height)), string.Empty))
			{
				this.Exit_Button_No_OnClick();
			}
		}
	}
}
