/*
 * Holds the mutable state of one transfer: identifying strings, an integer busy value and
 * progress-log fields, which Reset returns to their defaults so the object can be reused.
 */
namespace Wormhole.Transfer
{
  using System;
  using System.Collections;

  public class FileTransInfo
  {
    public string session = "";
    public string uuid = "";
    public string fromUser = "";
    public string info = "";

    public int iBusy = 0;
    public string log_txt = "";
    public int log_progress = 0;
    public bool log_isFinished = false;
    public bool log_isCanceled = false;

    /// <summary>
    /// Clears every field declared above it, while TransTargetList and RemotePathRoot keep their
    /// contents.
    /// </summary>
    public void Reset()
    {
      this.log_txt = "";
      this.log_progress = 0;
      this.log_isFinished = false;
      this.log_isCanceled = false;
      this.iBusy = 0;
      this.session = "";
      this.uuid = "";
      this.fromUser = "";
      this.info = "";
    }

    public ArrayList TransTargetList = new ArrayList();
    public String RemotePathRoot = "";
  }
}
