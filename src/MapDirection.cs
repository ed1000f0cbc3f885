/*
 * Four directions numbered 0 to 3; kInvalid uses -1, outside that range.
 */
using UnityEngine;

public enum MapDirection
{
	kUp			= 0,
	kDown		= 1,
	kLeft		= 2,
	kRight		= 3,
	kInvalid	= -1,
}
