/*
 * Holds a fixed sequence of speaker-tagged lines and a cursor over them. The cursor starts on the
 * first line and moves forward one line per Next call, never past the last, and CurrentItem reads
 * the line under it.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace BioShooter
{
    public class ScriptDialog
    {
        int index;
        public ScriptDialogItem CurrentItem
        {
            get
            {
                // Returns null when the cursor is out of range; with an empty list this is already
                // the case at index 0.
                if (index > -1 && index < dialog.Count)
                {
                    return dialog[index];
                }
                else
                {
                    return null;
                }
            }
        }
        List<ScriptDialogItem> dialog = new List<ScriptDialogItem>();
        public ScriptDialog(List<ScriptDialogItem> dialog)
        {
            this.dialog = dialog;
            index = 0;
        }
        /// <summary>
        /// Returns false and leaves the cursor on the last line when no line follows, so a caller
        /// can treat false as the end of the sequence.
        /// </summary>
        public bool Next()
        {
            if (index < dialog.Count - 1)
            {
                index++;
                return true;
            }
            return false;
        }
    }
    public class ScriptDialogItem
    {
        public bool isLeft;
        public string text;
        public ScriptDialogItem(bool isLeft, String text)
        {
            this.isLeft = isLeft;
            this.text = text;
        }
    }
}
