// The start: what the Android platform and MvvmCross's Android setup do, and no more. It shows the
// app start and hands it the Facebook token given on the command line, as IntroActivity does when
// the Facebook SDK holds one, then prints each screen shown and each dialog until the app is idle.
// The backend and graph addresses come from CYVIRIO_API_URL and CYVIRIO_FACEBOOK_API_URL.
using System.Linq;
using System.Threading;
using CyviRio.Platform;

var setup = new Setup(args.FirstOrDefault());
setup.Initialize();
setup.Start();

var seen = -1;
while (true)
{
    var now = setup.Presenter.Shown.Count + setup.Dialogs.Shown.Count + setup.Log.Entries.Count;
    if (now == seen)
        break;
    seen = now;
    Thread.Sleep(2000);
}
