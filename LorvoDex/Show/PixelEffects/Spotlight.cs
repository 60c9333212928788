/*
 * Models one coloured spot, optionally with a faint beam, that a pixel effect steps and paints.
 * The first constructor makes a free-roaming spot with a random position and direction that is
 * re-aimed when it leaves the screen. The second places a spot at a home position that glides
 * toward offsets given to MoveSpot. Step advances the spot in either mode and recomputes beamScale
 * from its vertical position, so spots lower on screen draw larger, and Draw paints the spot and
 * beam. A spot from the first constructor draws nothing until Step has run once, because beamScale
 * starts at zero.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace LorvoDex.Show.PixelEffects
{
    public class Spotlight
    {
        float x;
        float y;
        int movementX;
        int movementY;
        int spotWidth;
        int spotHeight;
        int speed;
        /// <summary>
        /// Multiplies the spot size and, in random mode, the step length; set by Step and never
        /// below 0.1 after the first Step.
        /// </summary>
        float beamScale;
        int beamStartX;
        int beamStartY;
        List<Color> colours;
        bool drawBeam;
        private static Random rand = new Random();

        /// <summary>
        /// Destination used only in targeted mode; MoveSpot sets it relative to homeX and homeY.
        /// </summary>
        float targetX;
        float targetY;

        float homeX;
        float homeY;

        int colorIdx;
        /// <summary>
        /// True for spots from the first constructor (free drift) and false for spots from the
        /// second (move toward target).
        /// </summary>
        private bool randomMovement = true;

        //X,Y AND TIME
        public Spotlight(int speed, int lightWidth, int lightHeight, int screenWidth, int screenHeight, List<Color> cols, int colorIdx, bool drawBeam)
        {
            //starting location
            spotHeight = lightHeight;
            spotWidth = lightWidth;
            this.speed = speed;
            colours = cols;
            this.colorIdx = colorIdx;
            this.drawBeam = drawBeam;
            x = rand.Next(0, screenWidth);
            y = rand.Next(0, screenHeight);



            // Horizontal drift always has the full speed magnitude in a random direction, while
            // vertical drift is random between -speed and speed-1.
            if (rand.Next(0, 2) == 1)
            {
                //negative it is
                movementX = (int)-speed;
            }
            else
            {
                //positive it is
                movementX = (int)speed;
            }


            movementY = rand.Next(-speed, speed);

            beamStartX = rand.Next(0, screenWidth);
            // The beam's narrow end starts above the top edge at a random x.
            beamStartY = -200;

            randomMovement = true;

        }

         //TIME ONLY
        public Spotlight(int x, int y, int lightWidth, int lightHeight, int screenWidth, int screenHeight, List<Color> cols, int colIdx, bool drawBeam, int beamStartx, int beamStarty)
        {
            //starting location
            spotHeight = lightHeight;
            spotWidth = lightWidth;
            speed = 0;
            colours = cols;
            colorIdx = colIdx;
            this.drawBeam = drawBeam;
            this.x = x;
            this.y = y;


            movementX=0;
            movementY = 0;

            beamStartX = beamStartx;
            beamStartY = beamStarty;

            beamScale = 1.0f;
            
            targetX = x;
            targetY = y;
            randomMovement = false;
            homeX = x;
            homeY = y;
        }

        public void Step(int screenWidth, int screenHeight)
        {
            if (randomMovement)
            {
                // The step is scaled by beamScale, so spots lower on screen travel faster; with
                // movementX 4 and beamScale 0.5 the spot moves 2 pixels.
                float tempX = movementX * beamScale;
                float tempY = movementY * beamScale;
                //apply step
                 x += tempX;
                 y += tempY;

                 // Re-aims when the spot is more than one spot width past either side, more than
                 // one spot height above the top, or below the bottom edge, and also on a 1-in-100
                 // chance. Init changes only the direction, not the position.
                 if ((x < -spotWidth) || (x > (screenWidth + spotWidth)) ||
                     (y < (-spotHeight)) || (y > screenHeight) ||
                     ((rand.Next(0, 100) == 3)))
                 {
                     Init(screenWidth, screenHeight);
                 }
            }
            else
            {
                if (targetX != x)
                {
                    // Each axis moves at most speed per step and stops exactly on the target; x 10
                    // toward 25 at speed 10 goes to 20 and then to 25.
                    float diff = Math.Abs(targetX - x);
                    if (targetX > x)
                    {
                        x += (diff > speed ? speed : diff);
                        
                    }
                    else
                    {
                        x -= (diff > speed ? speed : diff);
                        
                    }
                }
                if (targetY != y)
                {
                    float diff = Math.Abs(targetY - y);
                    if (targetY > y)
                    {
                        y += (diff > speed ? speed : diff);
                        
                    }
                    else
                    {
                        y -= (diff > speed ? speed : diff);
                        
                    }
                }

            }
            if (y > 0)
            {
                // For example, screenHeight 200 and y 100 give 0.8. At y of 0 or less the previous
                // value is kept, and the 0.1 floor below also lifts the initial zero.
                beamScale = 0.3f+ ((float)y) / screenHeight;
            }
            if (beamScale < 0.1f)
            {
                beamScale = 0.1f;
            }

          
        }

        public void UpdateColours(List<Color> newCols)
        {
            colours = newCols;
        }

        /// <summary>
        /// The target is measured from the home position, not from the current position, and speed
        /// becomes the per-step distance used by Step.
        /// </summary>
        public void MoveSpot(float amountX, float amountY, int speed)
        {
            targetX = homeX + amountX;
            targetY = homeY + amountY;
            this.speed = speed;

            
        }

        /// <summary>
        /// A spot with speed 0 reports not moving even if it is away from its target.
        /// </summary>
        public bool isMoving()
        {
            if (speed > 0)
            {
                if ((x != targetX) || (y != targetY))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Picks a direction back toward the screen. Past the right edge it gets a leftward step of
        /// -speed to -2; past the left edge it gets a rightward step of 1 to speed-1; otherwise the
        /// horizontal direction is kept. Below the bottom it moves up, and in any other case it
        /// moves down. Nothing changes when speed is 0 or less.
        /// </summary>
        private void Init(int screenWidth, int screenHeight)
        {
            if (speed > 0)
            {
                //work out which quaddarnt of screen it moving towards
                //left

                if (x > screenWidth)
                {
                    movementX = rand.Next(-speed, -1);
                }
                else if (x < 0)
                {
                    movementX = rand.Next(1, speed);
                }

                if (y > screenHeight)
                {
                    movementY = rand.Next(-speed, -1);
                }
                else
                {
                    movementY = rand.Next(1, speed);
                }
            }

        }



        public void Draw(Graphics gc)
        {
            // A colour index outside the current palette, for example after UpdateColours supplies
            // a shorter list, makes the spot skip drawing.
            if ((beamScale == 0) || (colorIdx >= colours.Count()))
            {
                return;
            }

            // The ellipse's top-left corner is at (x, y), and each side is clamped to at least 1
            // pixel.
            Rectangle ellipseRect = new Rectangle((int)(x), (int)(y), (int)(spotWidth * beamScale), (int)(spotHeight * beamScale));
            if (ellipseRect.Height <= 0)
            {
                ellipseRect.Height = 1;
            }
            if (ellipseRect.Width <= 0)
            {
                ellipseRect.Width = 1;
            }
            Brush b = new SolidBrush(colours[colorIdx]);

            gc.FillEllipse(b, ellipseRect);
            b.Dispose();

            // The path takes the lower half of the spot ellipse (GDI+ sweeps 0 to 180 degrees
            // clockwise through the bottom), then the upper half of a small ellipse at the beam
            // start. The path joins the two arcs with straight lines, forming a cone that is
            // filled at alpha 20.
            if (drawBeam && (spotWidth >= 4))
            {
                GraphicsPath beamPath = new GraphicsPath();
                beamPath.FillMode = FillMode.Winding;

                beamPath.AddArc(ellipseRect, 0f, 180f);

                beamPath.AddArc(new Rectangle(beamStartX, beamStartY, spotWidth / 4, 10), 180f, 180f);

                Brush beamBrush = new SolidBrush(Color.FromArgb(20, colours[colorIdx].R, colours[colorIdx].G, colours[colorIdx].B));
                gc.FillPath(beamBrush, beamPath);

                beamPath.Dispose();
                beamBrush.Dispose();
            }
           
        }
    }
}
