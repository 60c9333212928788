/*
 * Shows a controller's clock as a live ticking estimate and lets the user set it to the computer's
 * time. DisplayDetails takes the offset between data.recvdTime and the clock the controller
 * reported, warns when it is large, and starts a one-second timer that shows local time minus that
 * offset. The button sends the computer's time in a reconfigure command, asks for identification
 * again and zeroes the offset.
 */
using System;
using System.Windows.Forms;
using LorvoDex.Protocols;
using System.Collections.Generic;

namespace LorvoDex.DeviceManager.DeviceScreens {
  public partial class InternalClockControl : UserControl {
    Timer timer;
    /// <summary>
    /// Subtracted from DateTime.Now on each tick to estimate the controller's current time.
    /// </summary>
    TimeSpan timeDiff;
    private IProtocol net;
    private int ctrlId;
    private string deviceId;

    public InternalClockControl() {
      InitializeComponent();

      timer = new Timer();
      timer.Interval = 1000;
      timer.Tick += new EventHandler(timer_Tick);
    }

    protected override void OnHandleDestroyed(EventArgs e) {
      timer.Stop();
      base.OnHandleDestroyed(e);
    }

    public void DisplayDetails(IProtocol net, int ctrlId, string deviceId, EventIdentityResponceGeneric.IdentityBlock_Clock data) {
      this.net = net;
      this.deviceId = deviceId;
      this.ctrlId = ctrlId;

      try {
        // The year comes as an offset from 2000; an out-of-range field makes this throw into the
        // catch below.
        var ctrlTime = new DateTime(2000 + data.year, data.month, data.day, data.hour, data.minute, data.second);

        timeDiff = data.recvdTime - ctrlTime;

        timer.Start();

        lbDiffers.Visible = false;
        // More than an hour shows a generic warning, one minute up to an hour shows the gap, and a
        // negative gap shows nothing.
        if (timeDiff.TotalSeconds > (3600)) {
          lbDiffers.Text = "Time is incorrect - Please set time.";
          lbDiffers.Visible = true;

        } else if (timeDiff.TotalMinutes >= 1) {
          lbDiffers.Text = "Time Differs by " + timeDiff.TotalMinutes.ToString() + " Minutes";
          lbDiffers.Visible = true;
        }
        Visible = true;
      } catch {
        timeDiff = new TimeSpan(0);
        
        lbDiffers.Text = "Time is invalid - Please set time.";
        lbDiffers.Visible = true;
      }
    }

    void timer_Tick(object sender, EventArgs e) {
      try {
        var t = DateTime.Now.Subtract(timeDiff);
        // Day/month/year order; the year keeps all four digits despite {2:00}.
        tbClock.Text = string.Format("{0:00}/{1:00}/{2:00} {3:00}:{4:00}:{5:00}", t.Day, t.Month, t.Year, t.Hour, t.Minute, t.Second);
      } catch (Exception) {
        timer.Stop();
      }
    }

    private void bnSetClock_Click(object sender, EventArgs e) {
      try {
        var cmd = new List<byte>();

        var now = DateTime.Now;
        // Nine bytes: two 7s, then day, month, two-digit year, weekday (Sunday is 0), hour,
        // minute, second.
        cmd.Add(7);
        cmd.Add(7);
        cmd.Add((byte)now.Day);
        cmd.Add((byte)now.Month);
        cmd.Add((byte)(now.Year - 2000));
        cmd.Add((byte)now.DayOfWeek);
        cmd.Add((byte)now.Hour);
        cmd.Add((byte)now.Minute);
        cmd.Add((byte)now.Second);

        // Any other protocol type sends nothing, yet the offset below is still cleared.
        if (net is LorvoDex_v1) {
          ((LorvoDex_v1)net).Reconfigure((byte)ctrlId, cmd.ToArray());
          ((LorvoDex_v1)net).IdentificationRequest((byte)ctrlId);

        } else if (net is LorvoDex_v1_Ethernet) {
          ((LorvoDex_v1_Ethernet)net).Reconfigure(deviceId, cmd.ToArray());
          ((LorvoDex_v1_Ethernet)net).IdentificationRequest(deviceId);
        }

        lbDiffers.Text = "";
        timeDiff = new TimeSpan(0);
      } catch (Exception) {
      }
    }
  }
}
