using System;
using OnvifLibrary;

/// <summary>
/// Moves an ONVIF camera through OnvifLibrary. connect() must run before any panTilt call, since
/// control is only created there.
/// </summary>
class SOAPManager
{
    private string baseURL;
    private string username;
    private string password;
    private OnvifLibrary.OnvifControl control;
    
    public SOAPManager(string URL, string user, string pass)
    {
        string[] split = URL.Split('/');

        if (split.Length == 1) baseURL = URL;
        else
        {
            for (int i = 0; i < split.Length; i++)
            {
                // The host is the first piece that is neither empty nor a scheme such as "https:".
                if (split[i].Length > 0 && !split[i].EndsWith(":"))
                {
                    baseURL = split[i];
                    break;
                }
            }
        }
        username = user;
        password = pass;
    }

    public bool connect()
    {
        // Each call builds a new control, replacing any earlier one. The result tells whether the
        // camera answered, so a caller can skip moves on a control left uninitialised.
        control = new OnvifLibrary.OnvifControl(false);
        control.Initialise(baseURL, username, password);

        return control.Initialised;
    }

    /// <summary>
    /// Maps the codes 1 to 4 to directions. These codes are not the enum's own values, where Up is
    /// 0, and any other number does nothing.
    /// </summary>
    public void panTilt(int ptz)
    {
        switch (ptz)
        {
            case 1: // down
                this.panTilt(PanTilt.Down);
                break ;
            case 2: // up
                this.panTilt(PanTilt.Up);
                break;
            case 3: // right
                this.panTilt(PanTilt.Right);
                break;
            case 4: // left
                 this.panTilt(PanTilt.Left);
                break;
        }
    }

    /// <summary>
    /// Each move is a short step: start the motion, wait, then stop. Tilts wait 200 and pans wait
    /// 300, so a pan step runs longer. The calling thread is blocked for the wait.
    /// </summary>
    public void panTilt(PanTilt pan_tilt)
    {
        switch (pan_tilt)
        {
            case PanTilt.Up:
                control.TiltUp();
                Module1.Sleep(200);
                control.Stop();
                break;
            case PanTilt.Down:
                control.TiltDown();
                Module1.Sleep(200);
                control.Stop();
                break;
            case PanTilt.Left:
                control.PanLeft();
                Module1.Sleep(300);
                control.Stop();
                break;
            case PanTilt.Right:
                control.PanRight();
                Module1.Sleep(300);
                control.Stop();
                break;


        }
    }

    public enum PanTilt
    {
        Up,
        Down,
        Left,
        Right
    }
}
