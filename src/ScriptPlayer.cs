/*
 * Shows timed dialog with a speaker portrait and typed text during a level. At construction it
 * loads two portraits, takes the game's font, and fills a list of trigger entries plus a table of
 * dialogs whose positions are the script indices those entries name. Each Update polls every entry
 * against the level's time, index and end state, and a firing entry's dialog replaces whatever is
 * showing. The active dialog then advances one line every displayTime seconds and is dropped after
 * its last line, while Draw renders portrait and text only while a dialog is active.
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
    public class ScriptPlayer 
    {
        /// <summary>
        /// Null when no dialog is showing; Draw and the line-advance part of Update are skipped
        /// while it is null.
        /// </summary>
        public ScriptDialog dialog=null;
        public Level level;
        public Rectangle BoundingRectangle
        {
            get
            {
                // A 500 by 200 area anchored at Position, with the coordinates truncated to whole
                // pixels.
                return new Rectangle((int)Position.X, (int)Position.Y, 500, 200);
            }
        }
        public Rectangle TextRectangle
        {
            get
            {
                // The text box sits 100 pixels right of Position: with the default Position (200,
                // 600) it covers x 300 to 1100 and y 600 to 700.
                return new Rectangle((int)Position.X+100, (int)Position.Y, 800, 100);
            }
        }
        RPGText rpgText;
        /// <summary>
        /// Trigger entries polled on every Update; each entry fires at most once because it keeps
        /// its own used flag.
        /// </summary>
        List<ScriptTimerEntry> timerList = new List<ScriptTimerEntry>();
        /// <summary>
        /// Dialogs indexed by position in this list; a timer entry's script index is an index here,
        /// so reordering the additions below changes which dialog each trigger plays.
        /// </summary>
        List<ScriptDialog> dialogDB = new List<ScriptDialog>();
        /// <summary>
        /// Time left for the current line; reset to displayTime whenever a new line starts and
        /// counted down in Update.
        /// </summary>
        public TimeSpan displayTimer;
        /// <summary>
        /// Seconds each dialog line stays up before the next line replaces it.
        /// </summary>
        public float displayTime = 5;
        public Vector2 Position = new Vector2(200, 600);            // Position of the dialog portrait relative to the upper left side of the screen.
        Texture2D maleDoc;
        Texture2D femaleDoc;
        SpriteFont font;
        public ScriptPlayer(Level lev)
        {
            this.level = lev;
            // Content loading goes through level.game, so level has to be assigned before this
            // call.
            LoadContent();
        }
        private void LoadContent()
        {
            maleDoc = level.game.Content.Load<Texture2D>("Sprites/MaleDoc");
            femaleDoc = level.game.Content.Load<Texture2D>("Sprites/FemaleDoc");
            font = level.game.bigFont;
            CreateTestData();
        }
        /// <summary>
        /// Level 1 gets a timeline: dialogs 0 to 5 start once its LevelSeconds passes 0, 15, 30,
        /// 45, 60 and 100, and dialog 6 waits for the end-of-level flag; levels 2 to 8 each play
        /// one dialog, 7 to 13 in turn, once two seconds have passed.
        /// </summary>
        void CreateTestData()
        {
        //Load Timer Entries
            timerList.Add(new ScriptTimerEntry(1, 0, 0));
            timerList.Add(new ScriptTimerEntry(1, 1, 15));
            timerList.Add(new ScriptTimerEntry(1, 2, 30));
            timerList.Add(new ScriptTimerEntry(1, 3, 45));
            timerList.Add(new ScriptTimerEntry(1, 4, 60));
            timerList.Add(new ScriptTimerEntry(1, 5, 100));
            timerList.Add(new ScriptTimerEntry(1, 6, true));

            //Upgrade
            timerList.Add(new ScriptTimerEntry(2, 7, 2));
            //AmbidexDogs
            timerList.Add(new ScriptTimerEntry(3, 8, 2));
            //Grenadiers
            timerList.Add(new ScriptTimerEntry(4, 9, 2));
            //Multiplier
            timerList.Add(new ScriptTimerEntry(5, 10, 2));
            //Splitters
            timerList.Add(new ScriptTimerEntry(6, 11, 2));
            //ColorSwitchers
            timerList.Add(new ScriptTimerEntry(7, 12, 2));
            //Flocking
            timerList.Add(new ScriptTimerEntry(8, 13, 2));

            //Load Dialog Scripts
                //level start
            List<ScriptDialogItem> itemList = new List<ScriptDialogItem>();
            // isLeft chooses the portrait in Draw: true draws maleDoc, false draws femaleDoc.
            itemList.Add(new ScriptDialogItem(true, "Wow, this thing really works!"));
            itemList.Add(new ScriptDialogItem(false, "That's right, a nanoscale robot, capable of fighting the infection!"));
            itemList.Add(new ScriptDialogItem(true, "These red cells are vulnerable to plasma fire [B]. Light em up!"));
            // Dialogs are appended in order, so this first one is script index 0 and the last one
            // added below is index 13.
            dialogDB.Add(new ScriptDialog(itemList));
                //purple cell
            itemList = new List<ScriptDialogItem>();
            itemList.Add(new ScriptDialogItem(true, "Nice shooting.  These blue virii are immune to the plasma cannon."));
            itemList.Add(new ScriptDialogItem(false, "But your electro gun should knock them out! [X]"));
            dialogDB.Add(new ScriptDialog(itemList));
                //green cell
            itemList = new List<ScriptDialogItem>();
            itemList.Add(new ScriptDialogItem(false, "Watch out for the green cells."));
            itemList.Add(new ScriptDialogItem(true, "The toxin beam [A] will neutralize them."));
            dialogDB.Add(new ScriptDialog(itemList));
                //orange cell
            itemList = new List<ScriptDialogItem>();
            itemList.Add(new ScriptDialogItem(true, "Last, these yellow bacteria are only destroyed with your chemo ray [Y]."));
            dialogDB.Add(new ScriptDialog(itemList));
                //level 2
            itemList = new List<ScriptDialogItem>();
            itemList.Add(new ScriptDialogItem(true, "The nanobot has a few other tricks."));
            itemList.Add(new ScriptDialogItem(false, "Use the claw [RT] to grab onto any cell."));
            itemList.Add(new ScriptDialogItem(true, "Once you grab a cell, you can absorb it for a boost! [LT]."));
            itemList.Add(new ScriptDialogItem(true, "Red Blood Cells - Repair the Nanobot."));
            itemList.Add(new ScriptDialogItem(false, "White Blood Cell - Increase Weapon Rate of Fire."));
            itemList.Add(new ScriptDialogItem(true, "Infected Cell - Increase Damage for that Color Type!"));
            dialogDB.Add(new ScriptDialog(itemList));
                //Level 3
            itemList = new List<ScriptDialogItem>();
            itemList.Add(new ScriptDialogItem(true, "Be on the alert! I see something big approaching."));
            itemList.Add(new ScriptDialogItem(false, "Well, not that big.  A few hundred microns."));
            itemList.Add(new ScriptDialogItem(true, "But it could swallow the nanobot!"));
            itemList.Add(new ScriptDialogItem(false, "Destroy it!"));
            dialogDB.Add(new ScriptDialog(itemList));
                //Level 4
            itemList = new List<ScriptDialogItem>();
            itemList.Add(new ScriptDialogItem(true, "Great work!  Symptoms are already abating on this patient."));
            itemList.Add(new ScriptDialogItem(false, "You've saved a life!"));
            dialogDB.Add(new ScriptDialog(itemList));
                //Level 5
            itemList = new List<ScriptDialogItem>();
            itemList.Add(new ScriptDialogItem(true, "These virii have evolved to fight back!  They will shoot out spores which can damage the nanobot."));
            dialogDB.Add(new ScriptDialog(itemList));
                //Level 6
            itemList = new List<ScriptDialogItem>();
            itemList.Add(new ScriptDialogItem(true, "This is a troubling sign.  The infection has become aware of our presense."));
            itemList.Add(new ScriptDialogItem(true, "Some cells will even be drawn towards the bot, and charge in a kamakazi attack."));
            dialogDB.Add(new ScriptDialog(itemList));
            //Level 7
            itemList = new List<ScriptDialogItem>();
            itemList.Add(new ScriptDialogItem(true, "These cells are attempting to evade our weapons in the blood stream."));
            itemList.Add(new ScriptDialogItem(true, "Neutralize them!"));
            dialogDB.Add(new ScriptDialog(itemList));
            //Level 8
            itemList = new List<ScriptDialogItem>();
            itemList.Add(new ScriptDialogItem(true, "Our scanners are showing a newly evolved bacteria."));
            itemList.Add(new ScriptDialogItem(true, "It rapidly spins, throwing deadly spores in every direction.  Be on the lookout!"));
            dialogDB.Add(new ScriptDialog(itemList));
            //Level 9
            itemList = new List<ScriptDialogItem>();
            itemList.Add(new ScriptDialogItem(true, "The epidemic is rapidly evolving defenses."));
            itemList.Add(new ScriptDialogItem(true, "These new bacteria can change their cell wall on the fly."));
            itemList.Add(new ScriptDialogItem(true, "You'll need to switch weapons if the cells switch color!"));
            dialogDB.Add(new ScriptDialog(itemList));
            //Level 10
            itemList = new List<ScriptDialogItem>();
            itemList.Add(new ScriptDialogItem(true, "Careful now!  Some new readings on the scanners are very disturbing."));
            itemList.Add(new ScriptDialogItem(true, "Certain cells may now divide at will."));
            itemList.Add(new ScriptDialogItem(true, "Or worse, when it looks like you've destroyed them, they will become two."));
            itemList.Add(new ScriptDialogItem(true, "Avoid these at all costs!"));
            itemList.Add(new ScriptDialogItem(true, "Or blow them to slimy bits!"));
            dialogDB.Add(new ScriptDialog(itemList));
            //End of game
            itemList = new List<ScriptDialogItem>();
            itemList.Add(new ScriptDialogItem(true, "The epidemic is now in full force!"));
            itemList.Add(new ScriptDialogItem(true, "You'll need to use all the tools at your disposal to destroy each and every cell."));
            itemList.Add(new ScriptDialogItem(true, "And dont forget those upgrades!"));
            itemList.Add(new ScriptDialogItem(true, "Spend every dollar.  The survival of the human race is banking on it."));
            itemList.Add(new ScriptDialogItem(true, "Good luck,"));
            itemList.Add(new ScriptDialogItem(true, "And godspeed!"));
            dialogDB.Add(new ScriptDialog(itemList));
        }
        /// <summary>
        /// Every entry is polled on each call, not only the first match, so several can fire in one
        /// frame; each calls StartDialog in list order and the last one fired stays showing.
        /// </summary>
        private void checkDialog(float seconds, int level, bool endLevel)
        {
            int scriptIndex;
            foreach (ScriptTimerEntry ste in timerList)
            {
                scriptIndex = ste.getScriptIndex(level, seconds, endLevel);
                if(scriptIndex != -1)
                {
                    StartDialog(getDialog(scriptIndex));
                }
            }
        }
        private ScriptDialog getDialog(int index)
        {
            // Any index outside the table, including the -1 that entries return when they do not
            // fire, yields null.
            if (index > -1 && index < dialogDB.Count)
            {
                return dialogDB[index];
            }
            return null;
        }
        /// <summary>
        /// Replaces any dialog already showing, restarts the line timer and builds a new RPGText
        /// for the dialog's current line inside TextRectangle. The dialog's own cursor is not reset
        /// here, so a ScriptDialog started again would resume at the line it last reached.
        /// </summary>
        public void StartDialog(ScriptDialog dialog)
        {
            this.dialog = dialog;
            displayTimer = TimeSpan.FromSeconds(displayTime);
            rpgText = new RPGText(dialog.CurrentItem.text,
                font,
                Color.White,
                0.05f,
                TextRectangle, level.game);
        }
        public void EndDialog()
        {
            // Clearing the field is what hides portrait and text; rpgText is left in place until
            // the next StartDialog rebuilds it.
            this.dialog = null;
        }
        public void Update(GameTime gameTime)
        {
            // The end flag passed on is true only when the level reports its end and no boss
            // exists, so entries built with endLevel wait until the boss is gone.
            checkDialog(level.LevelSeconds, level.levelIndex, level.isEndLevel && level.boss == null);
            if (dialog != null)
            {
                // Counts in game time; with displayTime 5, a three-line dialog shows each line for
                // about 5 seconds and closes roughly 15 seconds after it started.
                displayTimer -= gameTime.ElapsedGameTime;
                rpgText.Update(gameTime);
                // The check is strictly below zero, so a line stays up for at least the full
                // displayTime.
                if (displayTimer < TimeSpan.Zero)
                {
                    // Next moves to the following line and returns true; on the last line it
                    // returns false and the dialog ends.
                    if(dialog.Next())
                    {
                        // Each line gets a fresh RPGText, so its text starts from the beginning
                        // instead of carrying over the previous line's progress.
                        rpgText = new RPGText(dialog.CurrentItem.text,
                            font,
                            Color.White,
                            0.05f,
                            TextRectangle, level.game);
                        displayTimer = TimeSpan.FromSeconds(displayTime);
                    }
                    else
                    {
                        EndDialog();
                    } 
                }
            }
        }
        public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            if (dialog != null)
            {
                // The current line's speaker picks the portrait, and both portraits are drawn at
                // Position, with the text box offset from it.
                if (dialog.CurrentItem.isLeft)
                {
                    spriteBatch.Draw(maleDoc, Position, Color.White);
                }
                else
                {
                    spriteBatch.Draw(femaleDoc, Position, Color.White);
                }
                rpgText.Draw(gameTime, spriteBatch);
            }
        }
    }
}
