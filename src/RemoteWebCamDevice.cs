using UnityEngine;

// One camera of the device that WebCamStreamer can stream from.
public class RemoteWebCamDevice
{
    private WebCamDevice device;
    private WebCamTexture texture;

    public RemoteWebCamDevice(WebCamDevice device)
    {
        this.device = device;
    }

    public string name
    {
        get { return device.name; }
    }

    public void StartStream(int width, int height, int fps)
    {
        StopStream();
        texture = new WebCamTexture(device.name, width, height, fps);
        texture.Play();
    }

    public void StopStream()
    {
        if (texture != null)
            texture.Stop();
    }
}
