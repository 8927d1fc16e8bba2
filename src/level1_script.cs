/*
 * Declares two serializable enums, each value numbered explicitly so stored numbers stay fixed.
 */
using System;
using UnityEngine;

[System.Serializable]
public enum CharacterState {
	Idle = 0,
	Walking = 1,
	Trotting = 2,
	Running = 3,
	Jumping = 4,
}

[System.Serializable]
public enum MovementTransferOnJump {
	None = 0,
	InitTransfer = 1,
	PermaTransfer = 2,
	PermaLocked = 3,
}
