/*
 * Task pane control that shows either a global status panel or the main view and passes PowerPoint
 * events on to the main view. Work that needs a ready view goes through PerformAction, which
 * queues it while initialised is false. The queue is drained on the first tick of a one-shot timer
 * started at the first paint. initialised becomes true the first time any status other than
 * Analysing is shown, for instance through the main view's StatusChanged event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.Office.Interop.PowerPoint;
using Valmeria.SharedAddIn;

namespace PowerPointAddIn
{
  class SlidewiseTaskPane : UserControl
  {
    bool initialised;
    bool initTimerStarted;
    Queue<System.Action> actionQueue;
    private System.ComponentModel.IContainer components;
    private MainViewControl mainViewControl;
    private GlobalStatusControl globalStatusControl;
    private System.Windows.Forms.Timer initTimer;

    public SlidewiseTaskPane(ThisAddIn addin, Presentation pres)
    {
      InitializeComponent();
      actionQueue = new Queue<System.Action>();
      initialised = false;

      globalStatusControl.AddInServices = addin.AddInServices;

      mainViewControl.AddIn = addin;
      // OnInit runs after AddIn is set and before Presentation and TaskPane are assigned.
      mainViewControl.OnInit();
      mainViewControl.Presentation = pres;
      mainViewControl.TaskPane = this;
      mainViewControl.StatusChanged += MainViewControl_StatusChanged;

    }

    public Rectangle StatusIconScreenBounds
    {
      get
      {
        return globalStatusControl.StatusIconScreenBounds;
      }
    }

    private void MainViewControl_StatusChanged(object sender, StatusChangedEventArgs e)
    {
      ShowStatus(e.Status, e.ErrorString);
    }

    internal void OnPresentationSave()
    {
      // Re-analyses with no animation, passing back the main view's own saved state.
      Analyse(ThinkingAnimation.None, mainViewControl.GetSavedState());
    }

    internal void OnSelectionChange(Microsoft.Office.Interop.PowerPoint.Selection sel)
    {
      // Runs at once, not through the queue, so it also runs before initialisation.
      mainViewControl.OnSelectionChange(sel);
      mainViewControl.CheckDirty();
    }

    internal void OnShapeSizeChange(Shape shp)
    {
      mainViewControl.OnShapeSizeChange(shp);
    }

    internal void OnTaskPaneCreate(ThinkingAnimation animation, SlidewiseState savedState)
    {
      Analyse(animation, savedState);
    }

    internal void ResetMainTreeAfterReplaceFonts()
    {
      PerformAction(new System.Action(() => mainViewControl.ResetMainTreeAfterReplaceFonts()));
    }

    internal void OnRegistrationStatusChanged()
    {
      mainViewControl.OnRegistrationStatusChanged();
    }

    internal void OnShowHexColoursSettingChanged()
    {
      mainViewControl.OnShowHexColoursSettingChanged();
    }

    internal void OnTaskPaneShow()
    {
      PerformAction(new System.Action(
        () => mainViewControl.InspectCurrentSelection()));
    }

    internal void Reload()
    {
      // Null saved state, so the analysis starts with no restored view state.
      Analyse(ThinkingAnimation.Spinning, null);
    }

    public bool GetCustomUICommandAvailable(string commandName)
    {
      return mainViewControl.GetCustomUICommandAvailable(commandName);
    }

    public void InvokeCustomUICommand(string commandName)
    {
      mainViewControl.InvokeCustomUICommand(commandName);
    }

    protected override void OnPaint(PaintEventArgs e)
    {
      base.OnPaint(e);
      // The timer is started only once, so the queue is drained only on that first tick.
      if (!initTimerStarted)
      {
        initTimer.Start();
        initTimerStarted = true;
      }
    }

    private void InitTimer_Tick(object sender, EventArgs e)
    {
      // Stopped first so the tick runs once. Actions queued during the loop still run because
      // Count is checked on each pass.
      initTimer.Stop();

      while (actionQueue.Count > 0)
      {
        actionQueue.Dequeue().Invoke();
      }
    }

    void Analyse(ThinkingAnimation animation, SlidewiseState savedState = null)
    {
      // Analysing never sets initialised, so until another status arrives the action below is
      // queued, not run.
      ShowStatus(AddInStatus.Analysing);
      PerformAction(new System.Action(() => mainViewControl.Analyse(animation, savedState)));
    }

    private void PerformAction(System.Action action)
    {
      if (!initialised)
      {
        actionQueue.Enqueue(action);
        return;
      }
      action.Invoke();
    }

    private void ShowStatus(AddInStatus status, string errorString = null)
    {
      bool statusDisplayed = globalStatusControl.ShowStatus(status);
      // ErrorString changes only for an Error status with a non-null string; otherwise the
      // previous text stays.
      if (AddInStatus.Error == status && errorString != null)
      {
        globalStatusControl.ErrorString = errorString;
      }
      // The main view is hidden whenever the status control reports that it is showing a status.
      mainViewControl.Visible = !statusDisplayed;

      // Never reset to false, so once set, later actions run immediately.
      if (AddInStatus.Analysing != status) initialised = true;
    }

    private void SlidewiseTaskPane_MouseEnter(object sender, EventArgs e)
    {
      mainViewControl.CheckDirty();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// With an interval of 1 ms, the Windows Forms timer ticks on the UI thread soon after the
    /// first paint returns.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SlidewiseTaskPane));
      this.mainViewControl = new PowerPointAddIn.MainViewControl();
      this.globalStatusControl = new Valmeria.SharedAddIn.GlobalStatusControl();
      this.initTimer = new System.Windows.Forms.Timer(this.components);
      this.SuspendLayout();
      // 
      // mainViewControl
      // 
      this.mainViewControl.AddIn = null;
      resources.ApplyResources(this.mainViewControl, "mainViewControl");
      this.mainViewControl.Name = "mainViewControl";
      this.mainViewControl.Presentation = null;
      this.mainViewControl.TaskPane = null;
      // 
      // globalStatusControl
      // 
      this.globalStatusControl.AddInServices = null;
      resources.ApplyResources(this.globalStatusControl, "globalStatusControl");
      this.globalStatusControl.ErrorString = null;
      this.globalStatusControl.Name = "globalStatusControl";
      // 
      // initTimer
      // 
      this.initTimer.Interval = 1;
      this.initTimer.Tick += new System.EventHandler(this.InitTimer_Tick);
      // 
      // $this
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.mainViewControl);
      this.Controls.Add(this.globalStatusControl);
      this.Name = "SlidewiseTaskPane";
      this.MouseEnter += new System.EventHandler(this.SlidewiseTaskPane_MouseEnter);
      this.ResumeLayout(false);

    }
  }
}
