/*
 * Merges the orientation manager, rotation motion sensor and auto-rotate detector contracts,
 * adding device configuration and a rotation event.
 */
using System;
using Android.Content.PM;
using Cyrodor.UI.Device;

namespace Cyrodor.UI.Rotation
{
	public interface IRotationService : IOrientationManager, IRotationMotionSensor, IAutoRotateDetector
	{
		DeviceConfig DeviceConfig { get; }
		event EventHandler<OnRotationEventArgs> OnRotation;
	}
}
