using CCWin.SkinControl;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using VeldeLia.Core;
using ESPlus.Serialization;
using System.Windows.Forms;
using System.Threading;
using RoomCommands;
using ClientCore;

namespace RotatingAds
{
    partial class RotatingTextAdLabel : SkinLabel
    {
        private List<TextAdVert> adverts;
        private bool running = true;
        private int tickCount;
        private object currentAdvert;
        private Container components;

        public RotatingTextAdLabel()
        {
            this.InitializeComponent();
        }

        protected override void OnClick(EventArgs e)
        {
            if (currentAdvert != null)
            {
                // currentAdvert stays null until the first advert is picked, so earlier clicks
                // only raise the base event.
                ClientState.RegisterProtocolHandler(((TextAdVert)currentAdvert).Url, true);
            }

            base.OnClick(e);
        }

        public RotatingTextAdLabel(IContainer container)
        {
            container.Add(this);
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // Cleared first so the rotation loop on the pool thread stops within one 300 ms sleep.
            running = false;

            if (disposing && components != null)
            {
                components.Dispose();
            }
            
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        private void RotateAdverts(object state)
        {
            try
            {
                Thread.Sleep(2000);
                byte[] data = RoomCommandHandler.GetInstance().GetRapidEngine().CustomizeOutter.Query(241, null);
                if (data != null)
                {
                    adverts = CompactPropertySerializer.Default.Deserialize<List<TextAdVert>>(data, 0);
                    // With no data or an empty list the method returns and the label text never
                    // changes.
                    if (adverts != null && adverts.Count != 0)
                    {
                        while (running)
                        {
                            try
                            {
                                if (tickCount == 0)
                                {
                                    Random rand = new Random();
                                    // Exclusive upper bound; consecutive picks may repeat.
                                    int index = rand.Next(0, adverts.Count);

                                    TextAdVert newAdvert = adverts[index];
                                    currentAdvert = newAdvert;
                                    try
                                    {
                                        // Text must be set on the UI thread; BeginInvoke throws if
                                        // the handle does not exist yet or is gone, hence the
                                        // catch.
                                        this.BeginInvoke(new ThreadStart(delegate
                                        {
                                            this.Text = ((TextAdVert)currentAdvert).Text;
                                        }));
                                    }
                                    catch { }
                                }

                                tickCount = tickCount + 1;
                                // A change every 51 ticks of 300 ms, about 15.3 seconds between
                                // adverts.
                                if (tickCount > 50)
                                {
                                    tickCount = 0;
                                }
                            }
                            catch { }

                            Thread.Sleep(300);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
