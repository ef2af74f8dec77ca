/*
 * Locks and hides the cursor at start. Pressing T or Escape toggles between locked-hidden and
 * free-visible.
 */
using UnityEngine;

public class cursor : MonoBehaviour
{
	private bool isLocked;
	private void Start()
	{
		SetCursorLock(true);
	}
	private void SetCursorLock(bool isLocked)
	{
		this.isLocked = isLocked;
		Screen.lockCursor = isLocked;
		Cursor.visible = !isLocked;
	}
	private void Update()
	{
		if (Input.GetKeyDown(KeyCode.T))
		{
			SetCursorLock(!isLocked);
		}
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			SetCursorLock(!isLocked);
		}
	}
}
