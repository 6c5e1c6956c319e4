// Stand-in for the Forte platform's dynamic dialogs (PrilaDex.Common.Interfaces.DynamicDialogs): nothing is drawn; each
// dialog is written to the console and kept (the message boxes, IShowMessage: stubs/Platform/Contacts/ShowMessage.cs).
namespace PrilaDex.Common.Interfaces.DynamicDialogs
{
  using System;
  using System.Collections.Generic;

  public delegate void ProgressChangeRequestedEventHandler(object sender, ProgressChangeRequestedEventArgs e);

  public enum ProgressBarMode
  {
    Indeterminate
  }

  public partial class ProgressChangeRequestedEventArgs : EventArgs
  {
    public ProgressChangeRequestedEventArgs(int progress)
    {
      Progress = progress;
    }

    public int Progress { get; }
  }

  public partial interface IProgressChangeRequested
  {
    event ProgressChangeRequestedEventHandler ProgressChangeRequested;
  }

  public partial class ProgressDialogConfiguration
  {
    public ProgressBarMode ProgressBarMode { get; set; }
  }

  public partial interface IDynamicDialogProvider
  {
    void ShowInfoDialog(string caption, string header, string message, bool isError);

    void ShowProgressDialog(IProgressChangeRequested progress, string header, string message,
      Action<ProgressDialogConfiguration> configure);
  }

  public partial class DynamicDialogProvider : IDynamicDialogProvider
  {
    public List<string> Shown { get; } = new List<string>();

    public void ShowInfoDialog(string caption, string header, string message, bool isError)
    {
      Show(caption + ": " + header + " (" + message + ")");
    }

    public void ShowProgressDialog(IProgressChangeRequested progress, string header, string message,
      Action<ProgressDialogConfiguration> configure)
    {
      var configuration = new ProgressDialogConfiguration();
      configure?.Invoke(configuration);
      Show("Postęp: " + header + " [" + configuration.ProgressBarMode + "]");
      progress.ProgressChangeRequested += (sender, e) => Show("Postęp: " + header + " " + e.Progress + "%");
    }

    private void Show(string text)
    {
      lock (Shown)
      {
        Shown.Add(text);
      }

      Console.WriteLine("  Okno: " + text);
    }
  }
}

namespace PrilaDex.Common.Controls.DynamicDialogs.Extensions
{
  using PrilaDex.Common.Interfaces.DynamicDialogs;

  public static partial class ProgressDialogConfigurationExtensions
  {
    public static ProgressDialogConfiguration SetProgressBarMode(this ProgressDialogConfiguration configuration, ProgressBarMode mode)
    {
      configuration.ProgressBarMode = mode;
      return configuration;
    }
  }
}
