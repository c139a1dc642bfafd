/*
 * Lets a client connect by Guid, name and version, push its state and audio device names, and
 * follow focus changes.
 */
using System;

namespace ObmeVia
{
  public interface IIntegrationService
  {
    event EventHandler FocusChanged;

    /// <summary>
    /// Write-only setters; values cannot be read back here.
    /// </summary>
    ClientStateId ClientState { set; }

    string AudioInputDeviceName { set; }

    string AudioOutputDeviceName { set; }

    string CallControlDeviceName { set; }

    bool IsInFocus { get; }

    bool ConnectClient( Guid id, string clientName, Version clientVersion );
    void DisconnectClient( Guid id );
  }
}
