/*
 * Declares camera rotations whose numeric values equal their angles in degrees, and a disposable
 * camera service that lists devices, starts with settings, and stops.
 */
using System;
using System.Collections.Generic;
using FendaTor;

namespace FendaTor.Cnc.Camera;

public enum CameraRotation
{
    None = 0,
    Clockwise90 = 90,
    Rotate180 = 180,
    Clockwise270 = 270
}

public interface ISvcCameraService : IDisposable
{
    bool IsRunning { get; }

    IReadOnlyList<SvcCameraDeviceInfo> GetAvailableDevices();

    void Start(SvcCameraSettings settings);

    void Stop();
}
