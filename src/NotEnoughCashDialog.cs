using UnityEngine;
/// <summary>
/// Tells the player that the cash does not cover the car, drawn by its owner's OnGUI like the
/// confirmation dialogs; the OK event must have a handler before the dialog is shown.
/// </summary>
public class NotEnoughCashDialog
{
	public delegate void OnClickEvent();
	private GUISkin button_ok;
	private Texture2D dialog;
	public bool isShown;
	private Rect rect;
	public event NotEnoughCashDialog.OnClickEvent NoCash_Button_Ok_OnClick;
	public NotEnoughCashDialog()
	{
		this.dialog = (Texture2D)Resources.Load("Dialogs/Dialog_NotEnoughCash", typeof(Texture2D));
		this.button_ok = (GUISkin)Resources.Load("GUISkins/Game Play/Button_Ok", typeof(GUISkin));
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
			GUI.skin = this.button_ok;
			if (GUI.Button(new Rect(Utils.getX(330f), Utils.getY(280f), Utils.getX(this.button_ok.button.active.background.width), Utils.getY(this.button_ok.button.active.background.height)), string.Empty))
			{
				this.NoCash_Button_Ok_OnClick();
			}
		}
	}
}
