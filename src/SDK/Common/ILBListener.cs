/*
 * Single callback receiving an activity result's request code and result code.
 */
using UnityEngine;
namespace SDK.Common {
	interface ILBListener
	{
		 void OnActivityResult(int requestCode,int resultCode);
	}
}
