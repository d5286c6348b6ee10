/*
 * Acts as a shop tab button. A click moves the underline under this button, enables every
 * ButtonActive renderer, and disables every Button renderer and its own. It then hides every Menu
 * and turns on the Button and Menu at MenuInt. The loops use indices 0 to 4, so each array needs
 * five entries.
 */
using UnityEngine;

public class ButtonShopeScript : MonoBehaviour {

		public Transform _line;
		public GameObject[] Menu;
		public GameObject[] Button;
		public GameObject[] ButtonActive;
		public int MenuInt;
		public GameObject textt;
		private RectTransform _catMenu;

		public void OnMouseDown() {
		if (MenuInt != 3 && textt.activeInHierarchy) {
						textt.SetActive(false);
				}
				positionLine ();
				onRenderButton ();
				offRenderButtonActive ();
				offMenu ();
				Button [MenuInt].renderer.enabled = true;
				Menu [MenuInt].SetActive (true);
		}
	

	private void positionLine() {
				_line.transform.position = new Vector2 (transform.position.x, transform.position.y - 0.35f);
		}	



		private void onRenderButton() {
				for (int i = 0; i <= 4; i++) {
						ButtonActive [i].renderer.enabled = true;
				}
		}

		private void offRenderButtonActive() {
				for (int i = 0; i <= 4; i++) {
						Button [i].renderer.enabled = false;
				}
				renderer.enabled = false;
		}

		private void offMenu() {
				for (int i = 0; i <= 4; i++) {
						Menu [i].SetActive (false);
				}
		}

}
