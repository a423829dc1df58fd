/*
 * Registers system-wide hot keys through user32 against a hidden native window. That window
 * receives WM_HOTKEY, decodes the key and modifiers, and raises its event, which the outer class
 * re-raises as KeyPressed. Registration ids run upward from 1, and Dispose unregisters every id
 * before destroying the window.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Runtime.InteropServices;

namespace JalteTia.Apresentacao
{
    /// <summary>
    /// Trata evento de teclado
    /// </summary>
    public sealed class TratadorEventoTeclado
    {
        [DllImport("user32.dll")]
        static extern bool RegisterHotKey(IntPtr hWnd, int id, uint fsModifiers, uint vk);

        [DllImport("user32.dll")]
        static extern bool UnregisterHotKey(IntPtr hWnd, int id);

        /// <summary>
        /// Created with each instance; its handle is the target of every registration.
        /// </summary>
        Window _window = new Window();
        private int _currentId;

        public TratadorEventoTeclado()
        {
            // Forwards the window's event to outer subscribers, with the outer instance as sender.
            _window.KeyPressed += delegate(object sender, KeyPressedEventArgs args)
            {
                if (KeyPressed != null)
                    KeyPressed(this, args);
            };
        }

        public void RegisterHotKey(ModifierKeys modifier, Keys key)
        {
            // Ids run 1, 2, 3…; the id is incremented before the call, so a failed registration
            // still uses one.
            _currentId = _currentId + 1;

            // The user32 call returns false when the combination cannot be registered, and that
            // becomes InvalidOperationException.
            if (!RegisterHotKey(_window.Handle, _currentId, (uint)modifier, (uint)key))
                throw new InvalidOperationException("Couldn’t register the hot key.");
        }

        public event EventHandler<KeyPressedEventArgs> KeyPressed;

        public void Dispose()
        {
            // Unregisters every id handed out, from the highest down to 1.
            for (int i = _currentId; i > 0; i--)
            {
                UnregisterHotKey(_window.Handle, i);
            }

            _window.Dispose();
        }

        private class Window : NativeWindow, IDisposable
        {
            private static int WM_HOTKEY = 0x0312;

            public Window()
            {
                // Creating the handle here gives the window the handle that hot-key registrations
                // target.
                CreateHandle(new CreateParams { Caption = string.Empty });
            }

            protected override void WndProc(ref System.Windows.Forms.Message m)
            {
                base.WndProc(ref m);

                if (m.Msg == WM_HOTKEY)
                {
                    // LParam carries the virtual key in its high word and the modifier flags in
                    // its low word; for example, 0x00410002 gives key 0x41 (Keys.A) and modifier
                    // 0x0002.
                    Keys key = (Keys)(((int)m.LParam >> 16) & 0xFFFF);
                    ModifierKeys modifier = (ModifierKeys)((int)m.LParam & 0xFFFF);

                    if (KeyPressed != null)
                        KeyPressed(this, new KeyPressedEventArgs(modifier, key));
                }
            }

            public event EventHandler<KeyPressedEventArgs> KeyPressed;

            #region IDisposable Members

            public void Dispose()
            {
                DestroyHandle();
            }

            #endregion
        }

    }

    /// <summary>
    /// Evento de Teclado
    /// </summary>
    public class KeyPressedEventArgs : EventArgs
    {
        private ModifierKeys _modifier;
        private Keys _key;

        /// <summary>
        /// Construtor
        /// </summary>
        /// <param name="modifier">ModifierKeys</param>
        /// <param name="key">Tecla</param>
        internal KeyPressedEventArgs(ModifierKeys modifier, Keys key)
        {
            _modifier = modifier;
            _key = key;
        }

        /// <summary>
        /// Modificador
        /// </summary>
        public ModifierKeys Modifier
        {
            get { return _modifier; }
        }

        /// <summary>
        /// Chave
        /// </summary>
        public Keys Key
        {
            get { return _key; }
        }
    }
}
