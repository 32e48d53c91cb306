/*
 * Wraps every webcam Unity reports at construction in a RemoteWebCamDevice and routes start and
 * stop requests to it by device name. The list is filled only in the constructor, so devices
 * attached later are not seen. OnDisconnect stops the stream on every wrapped device.
 */
using System.Net.Sockets;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

public class WebCamStreamer
{
    private List<RemoteWebCamDevice> devices = new List<RemoteWebCamDevice>();

    public WebCamStreamer()
    {
        foreach (UnityEngine.WebCamDevice device in UnityEngine.WebCamTexture.devices)
            devices.Add(new RemoteWebCamDevice(device));
    }

    public RemoteWebCamDevice[] Devices
    {
        // Returns a new array, so callers cannot add to or remove from the internal list.
        get { return devices.ToArray(); }
    }

    /// <summary>
    /// Searches the list in order and returns the first device whose name matches, or null when
    /// none does.
    /// </summary>
    private RemoteWebCamDevice GetDevice(string deviceName)
    {
        foreach (RemoteWebCamDevice device in devices)
            if (device.name == deviceName)
                return device;
        return null;
    }

    public bool StartStream(string deviceName, int width, int height, int fps)
    {
        RemoteWebCamDevice device = GetDevice(deviceName);
        // An unknown name returns false, and no stream is started.
        if (device == null)
            return false;
        device.StartStream(width, height, fps);
        return true;
    }

    public void StopStream(string deviceName)
    {
        RemoteWebCamDevice device = GetDevice(deviceName);
        // An unknown name is ignored without any report.
        if (device == null)
            return;
        device.StopStream();
    }

    public void OnDisconnect()
    {
        foreach (RemoteWebCamDevice device in devices)
            device.StopStream();
    }
}
