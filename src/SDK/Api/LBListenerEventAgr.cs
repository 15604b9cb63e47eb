/*
 * EventArgs subclass that adds no data of its own.
 */
using System;

namespace SDK.Api {
	public class LBListenerEventAgr : EventArgs
	{
	}
}
