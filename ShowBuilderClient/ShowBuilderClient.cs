using System;

namespace LorvoDex.ShowBuilderClient
{
    /// <summary>
    /// Opens the Show Builder client from another program (the designer): logs in, then shows the
    /// main screen on the given show (or null); shows checked out go to openShow.
    /// </summary>
    public class ShowBuilderClient
    {
        public void Start(OpenShowHandler openShow, LorvoDex.Show.Show show)
        {
            WebServiceWrapper wrapper = new WebServiceWrapper();
            if (wrapper.Connect())
            {
                MainScreen main = new MainScreen(wrapper, show);
                main.OnOpenShow += openShow;
                main.Show();
            }
        }
    }
}
