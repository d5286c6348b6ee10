/*
 * Only holds an editor-assigned spiral object and has no behaviour.
 */
using UnityEngine;

public class AllFoneScript : MonoBehaviour {

		public GameObject spiral;

}
