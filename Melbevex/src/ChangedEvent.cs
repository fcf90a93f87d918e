/*
 * Declares the handler signature for change notifications carrying plain EventArgs.
 */
using System;

namespace Melbevex
{
    public delegate void ChangedEventHandler(object sender, EventArgs e);
}
