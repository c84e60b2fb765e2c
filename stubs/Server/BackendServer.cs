// Stand-in for the app's backend server (the routes of the core's Login/Profile/Transaction/User
// endpoints), in memory on 127.0.0.1; GraphApi.cs adds the Facebook graph API stand-in under /v2.10.
// Bodies are Newtonsoft.Json with default settings, as the core's Refit clients send and read them.
using System.Security.Cryptography;
using System.Text;
using CyviRio.Communication.Contract;
using CyviRio.Communication.Contract.DataObjects;
using CyviRio.Communication.Contract.Login;
using CyviRio.Communication.Contract.Wellalix.Server.API.DataObjects;
using CyviRio.Core.Comunication.Contract.Transaction;
using Newtonsoft.Json;

namespace CyviRio.Stubs;

public partial class BackendServer : IAsyncDisposable
{
    class Account
    {
        public Guid Id; public string Fb; public UserProfile Profile; public UserPartnerPreferences Prefs;
        public UserSearchProfile Search; public string Push;
        public List<UserAvailableTimeSlot> Slots = new();
        public List<(string Id, byte[] Jpeg)> Photos = new();
        public List<UserHistoryEntry> History = new();
    }

    class Date
    {
        public Guid Id; public Guid[] Users; public DateStatus Status; public DateTime ConfirmTillUtc, When;
        public Place Where; public DatePurposeF Purpose; public string PayFor; public int[] Rating;
        public string[] Contact = new string[2]; public Guid? RejectedBy;
        public List<ReportUserData> Reports = new();
    }

    class Fail(int code, string message) : Exception(message) { public readonly int Code = code; }

    class Req(HttpContext c, byte[] body)
    {
        public readonly HttpContext C = c; public readonly byte[] Body = body; public Account U;
        public string Arg(string name) => C.Request.RouteValues[name]?.ToString();
        public T Json<T>() where T : class =>
            JsonConvert.DeserializeObject<T>(Encoding.UTF8.GetString(Body)) ?? throw new Fail(400, "A JSON body is required");
    }

    const decimal Price = 10;
    readonly object gate = new();
    readonly List<Account> users = new();
    readonly Dictionary<string, Account> sessions = new();
    readonly List<Date> dates = new();
    long lastHistoryId;
    TimeSpan clockOffset;
    bool paymentsApproved;
    readonly HashSet<string> failing = new();
    WebApplication app;

    /// <summary>How many requests have arrived, so a caller can tell when the clients have gone quiet.</summary>
    public long Requests => Interlocked.Read(ref requests);
    long requests;

    /// <summary>The base URL actually bound, e.g. http://127.0.0.1:41234 (the graph API is at Url + "/v2.10").</summary>
    public string Url { get; private set; }

    DateTime Now => DateTime.UtcNow + clockOffset;

    /// <summary>Starts the server on 127.0.0.1; port 0 picks a free port.</summary>
    public static async Task<BackendServer> StartAsync(string url = "http://127.0.0.1:0")
    {
        var uri = new Uri(url);
        if (uri.Scheme != "http" || uri.Host is not ("127.0.0.1" or "localhost"))
            throw new ArgumentException("The stand-in serves plain http on 127.0.0.1 only", nameof(url));
        var builder = WebApplication.CreateSlimBuilder(new WebApplicationOptions { Args = Array.Empty<string>() });
        builder.Logging.SetMinimumLevel(LogLevel.Warning);
        builder.WebHost.UseUrls($"http://127.0.0.1:{uri.Port}");
        var server = new BackendServer { app = builder.Build() };
        server.MapBackend();
        server.MapGraph();
        await server.app.StartAsync();
        server.Url = server.app.Urls.First().TrimEnd('/');
        return server;
    }

    internal Task WaitForShutdownAsync() => app.WaitForShutdownAsync();

    public async ValueTask DisposeAsync()
    {
        await app.StopAsync();
        await app.DisposeAsync();
    }

    // In-process controls for tests and the start program (never reachable over HTTP).

    /// <summary>Forgets every user, date and Facebook photo, the clock's offset, the approval of payments and the failures asked for.</summary>
    public void Reset()
    {
        lock (gate)
        {
            (clockOffset, paymentsApproved) = (TimeSpan.Zero, false);
            failing.Clear();
            users.Clear(); sessions.Clear(); dates.Clear(); fbUsers.Clear();
        }
    }

    /// <summary>From now on a purchase paid with a (non-empty) payment nonce succeeds.</summary>
    public void ApprovePayments() { lock (gate) paymentsApproved = true; }

    /// <summary>The next request to this route, e.g. "GET /api/date/mydate/", fails with a server error.</summary>
    public void FailNext(string route) { lock (gate) failing.Add(route); }

    /// <summary>Sets the balance of the user that this Facebook token names (creating the user if new).</summary>
    public void SetBalance(string facebookToken, decimal amount) { lock (gate) UserFor(facebookToken).Profile.CurrentBalance = amount; }

    /// <summary>Moves the server's clock forward.</summary>
    public void AdvanceClock(TimeSpan by)
    {
        if (by < TimeSpan.Zero) throw new ArgumentOutOfRangeException(nameof(by), "The clock only moves forward");
        lock (gate) clockOffset += by;
    }

    /// <summary>The push registration id last sent by the user this Facebook token names, or null.</summary>
    public string RegisteredPushId(string facebookToken) { lock (gate) return users.FirstOrDefault(a => a.Fb == facebookToken)?.Push; }

    static string NewToken() => Convert.ToHexString(RandomNumberGenerator.GetBytes(24)).ToLowerInvariant();

    /// <summary>Maps a route whose handler runs under the one lock; its result is written as JSON
    /// (or as image/jpeg when it is a byte[]). Every /api route needs a known X-ZUMO-AUTH token.</summary>
    void Map(string method, string pattern, Func<Req, object> handler) =>
        app.MapMethods(pattern, new[] { method }, async c =>
        {
            Interlocked.Increment(ref requests);
            var body = new MemoryStream();
            await c.Request.Body.CopyToAsync(body);
            int code = 200; object result; string json = null;
            lock (gate)
            {
                try
                {
                    var r = new Req(c, body.ToArray());
                    if (pattern.StartsWith("/api/"))
                        r.U = sessions.GetValueOrDefault(c.Request.Headers["X-ZUMO-AUTH"].ToString())
                            ?? throw new Fail(401, "A known X-ZUMO-AUTH token is required");
                    if (failing.Remove(method + " " + pattern)) throw new Fail(500, "The server failed");
                    result = handler(r);
                }
                catch (Fail e) { code = e.Code; result = new { error = new { message = e.Message, code } }; }
                catch (JsonException e) { code = 400; result = new { error = new { message = e.Message, code } }; }
                if (result is not byte[]) json = JsonConvert.SerializeObject(result);
            }
            c.Response.StatusCode = code;
            c.Response.ContentType = json == null ? "image/jpeg" : "application/json";
            if (json == null) await c.Response.Body.WriteAsync((byte[])result);
            else await c.Response.WriteAsync(json);
        });

    Account UserFor(string facebookToken)
    {
        if (string.IsNullOrWhiteSpace(facebookToken)) throw new ArgumentException("A Facebook token is required");
        var a = users.FirstOrDefault(u => u.Fb == facebookToken);
        if (a != null) return a;
        a = new Account { Id = Guid.NewGuid(), Fb = facebookToken };
        a.Profile = new UserProfile { UserID = a.Id, FacebookID = FbFor(facebookToken).Id, Name = facebookToken, NotInitialized = true, CurrentBalance = 0 };
        users.Add(a);
        return a;
    }

    Account Find(string userId) => users.FirstOrDefault(a => a.Id.ToString() == userId) ?? throw new Fail(404, "No such user");

    static TargetPlaceScope FirstPlace(UserSearchProfile s) => s?.MyPlace ?? s?.PublicPlace ?? s?.YourPlace;

    bool CanSchedule(Account a) => !a.Profile.NotInitialized && FirstPlace(a.Search) != null && a.Slots.Count > 0;

    UserProfile ProfileOf(Account a)
    {
        a.Profile.CanScheduleDate = CanSchedule(a);
        return a.Profile;
    }

    static UserPhotos PhotosOf(Account a) => new() { Photos = a.Photos.Select(p => new UserPhoto { PhotoId = p.Id }).ToArray() };

    void MapBackend()
    {
        Map("POST", "/.auth/login/facebook", r =>
        {
            var token = JsonConvert.DeserializeObject<LoginFacebookRequest>(Encoding.UTF8.GetString(r.Body))?.access_token;
            if (string.IsNullOrWhiteSpace(token)) throw new Fail(401, "A Facebook access token is required");
            var a = UserFor(token);
            var appToken = NewToken();
            sessions[appToken] = a;
            return new LoginResponse { AuthenticationToken = appToken, User = new User { UserId = a.Id.ToString() } };
        });

        Map("GET", "/api/userprofile/", r => ProfileOf(r.U));
        Map("POST", "/api/userprofile/", r =>
        {
            var p = r.Json<UserProfile>();
            var old = r.U.Profile;
            (p.UserID, p.FacebookID, p.CurrentBalance) = (old.UserID, old.FacebookID, old.CurrentBalance);
            r.U.Profile = p;
            return 1;
        });
        Map("DELETE", "/api/userprofile/", r =>
        {
            users.Remove(r.U);
            foreach (var t in sessions.Where(s => s.Value == r.U).Select(s => s.Key).ToList()) sessions.Remove(t);
            dates.RemoveAll(d => d.Users.Contains(r.U.Id));
            return null;
        });
        Map("GET", "/api/userprofile/{userId:guid}", r =>
        {
            // Another user's profile, without what only its owner may see.
            var p = JsonConvert.DeserializeObject<UserProfile>(JsonConvert.SerializeObject(ProfileOf(Find(r.Arg("userId")))));
            (p.FacebookID, p.ContactDetails, p.ContactDetailsConfirmed, p.CurrentBalance) = (null, null, null, null);
            return p;
        });

        Map("GET", "/api/userprofile/timeslots/", r => r.U.Slots);
        Map("POST", "/api/userprofile/timeslots/", r => (r.U.Slots = r.Json<List<UserAvailableTimeSlot>>()).Count);

        Map("GET", "/api/userpartnerpref/", r => r.U.Prefs ?? new UserPartnerPreferences
        {
            UserID = r.U.Id, LF_Age_min = PrefAge.MuchYounger, LF_Age_max = PrefAge.MuchOlder, LF_BodyType = new(),
            LF_Height = new(), LF_Hair = new(), LF_HairColor = new(), LF_Ethnicity = new(),
        });
        Map("POST", "/api/userpartnerpref/", r =>
        {
            r.U.Prefs = r.Json<UserPartnerPreferences>();
            r.U.Prefs.UserID = r.U.Id;
            return 1;
        });
        Map("GET", "/api/usersearchprofile/", r => r.U.Search ?? new UserSearchProfile { UserID = r.U.Id });
        Map("POST", "/api/usersearchprofile/", r =>
        {
            r.U.Search = r.Json<UserSearchProfile>();
            r.U.Search.UserID = r.U.Id;
            return 1;
        });

        Map("GET", "/api/userprofile/photos/", r => PhotosOf(r.U));
        Map("GET", "/api/userprofile/photos/{userId:guid}", r => PhotosOf(Find(r.Arg("userId"))));
        Map("POST", "/api/userprofile/photos/null/", r =>
        {
            if (r.C.Request.ContentType?.StartsWith("image/jpeg") != true) throw new Fail(415, "The photo must be sent as image/jpeg");
            if (r.Body.Length == 0) throw new Fail(400, "The photo is empty");
            var id = Guid.NewGuid().ToString("N");
            r.U.Photos.Add((id, r.Body));
            return new UserPhoto { PhotoId = id };
        });
        Map("DELETE", "/api/userprofile/photos/null/{photoId}", r =>
            r.U.Photos.RemoveAll(p => p.Id == r.Arg("photoId")) is var n and > 0 ? n : throw new Fail(404, "No such photo"));
        Map("POST", "/api/userprofile/setprofileimage/{photoId}", r =>
        {
            var i = r.U.Photos.FindIndex(p => p.Id == r.Arg("photoId"));
            if (i < 0) throw new Fail(404, "No such photo");
            var photo = r.U.Photos[i];
            r.U.Photos.RemoveAt(i);
            r.U.Photos.Insert(0, photo);
            return PhotosOf(r.U);
        });

        Map("GET", "/api/userprofile/history", r => Enumerable.Reverse(r.U.History).ToList());
        Map("DELETE", "/api/userprofile/history/{entryId:long}", r =>
        {
            var id = long.Parse(r.Arg("entryId"));
            var n = r.U.History.RemoveAll(h => id == 0 || h.Id == id);
            return n > 0 || id == 0 ? n : throw new Fail(404, "No such history entry");
        });

        Map("GET", "/api/date/mydate/", r => MyDate(r.U));
        Map("POST", "/api/date/mydate/", r => MyDate(r.U));
        Map("POST", "/api/dateupdate/{dateId}/accept", r =>
        {
            var d = DateOf(r);
            return d.Status == DateStatus.Scheduled ? View(d, r.U.Id) : throw new Fail(402, "The date is not paid");
        });
        Map("POST", "/api/date/reject/{dateId}", r => Reject(r, null));
        Map("POST", "/api/date/report/{dateId}", r => Reject(r, r.Json<ReportUserData>()));
        Map("POST", "/api/date/close/{dateId}", r =>
        {
            var d = DateOf(r);
            if (d.Status is not (DateStatus.Expired or DateStatus.Rejected or DateStatus.Completed))
                throw new Fail(409, $"A {d.Status} date cannot be closed");
            d.Status = DateStatus.Closed;
            for (var i = 0; i < 2; i++)
            {
                var (me, partner) = (users.First(a => a.Id == d.Users[i]), users.First(a => a.Id == d.Users[1 - i]));
                me.History.Add(new UserHistoryEntry
                {
                    UserID = me.Id, Id = ++lastHistoryId, DateTime = d.When, PartnerId = partner.Id, Where = d.Where.Name,
                    Name = partner.Profile.Name, Age = partner.Profile.Age ?? 0,
                });
            }
            return View(d, r.U.Id);
        });

        Map("GET", "/api/transaction/token", r => new TransactionTokenResponse { ClientToken = NewToken() });
        Map("POST", "/api/transaction/purchase", r =>
        {
            var p = r.Json<PurchaseRequest>();
            var d = FindDate(r.U, p.DateId.ToString());
            PurchaseResponse No(string why) => new() { success = false, messsage = why };
            if (d.Status != DateStatus.Proposed) return No($"The date is {d.Status}, not waiting for payment");
            if (p.AmountUSD != Price) return No($"The date costs {Price} USD, not {p.AmountUSD}");
            var profile = r.U.Profile;
            if (p.fromCurrentBalance)
            {
                if ((profile.CurrentBalance ?? 0) < p.AmountUSD) return No("The balance does not cover the price");
                profile.CurrentBalance -= p.AmountUSD;
            }
            else if (!paymentsApproved || string.IsNullOrEmpty(p.payment_method_nonce)) return No("The payment was declined");
            d.Status = DateStatus.Scheduled;
            for (var i = 0; i < 2; i++) d.Contact[i] = users.First(a => a.Id == d.Users[1 - i]).Profile.ContactDetails;
            return new PurchaseResponse { success = true, messsage = "Paid: the date is scheduled" };
        });

        Map("POST", "/api/registerpush/", r => r.U.Push = r.Json<RegisterPushRequest>().registrationId is { Length: > 0 } id
            ? id : throw new Fail(400, "A registration id is required"));
    }

    // Dates. A date is open for a user until it is closed, or until that user rejected or reported it.
    static bool Open(Date d, Guid user) => d.Users.Contains(user) && d.Status != DateStatus.Closed && d.RejectedBy != user;

    /// <summary>Status over time, on the server's clock.</summary>
    Date Tick(Date d)
    {
        if (d.Status == DateStatus.Proposed && Now > d.ConfirmTillUtc) d.Status = DateStatus.Expired;
        if (d.Status == DateStatus.Scheduled && Now >= d.When) d.Status = DateStatus.Completed;
        return d;
    }

    Date FindDate(Account u, string dateId) =>
        Tick(dates.FirstOrDefault(d => d.Id.ToString() == dateId.Trim() && d.Users.Contains(u.Id)) ?? throw new Fail(404, "No such date"));

    Date DateOf(Req r) => FindDate(r.U, r.Arg("dateId"));

    object Reject(Req r, ReportUserData report)
    {
        var d = DateOf(r);
        if (!Open(d, r.U.Id) || d.Status == DateStatus.Rejected) throw new Fail(409, $"The date is already {d.Status}");
        if (report != null)
        {
            (report.ReportedUserId, report.RejectDateId) = (d.Users.First(id => id != r.U.Id), d.Id);
            d.Reports.Add(report);
        }
        (d.Status, d.RejectedBy) = (DateStatus.Rejected, r.U.Id);
        return null;
    }

    static bool Shares(Account a, UserAvailableTimeSlot s) => a.Slots.Any(x => x.DayOfWeek == s.DayOfWeek && x.Hour == s.Hour);

    /// <summary>Match rating: the share of a's time slots that b shares, in percent (rounded down).</summary>
    static int Rating(Account a, Account b) => a.Slots.Count(s => Shares(b, s)) * 100 / Math.Max(1, a.Slots.Count);

    object MyDate(Account u)
    {
        var d = dates.FirstOrDefault(x => Open(x, u.Id)) ?? Propose(u);
        return d == null ? null : View(Tick(d), u.Id);
    }

    /// <summary>Proposes a date with the free, schedulable user who shares most of the caller's time
    /// slots (earliest signed-in first on a tie); a pair where one refused the other is not proposed again.</summary>
    Date Propose(Account u)
    {
        if (!CanSchedule(u)) return null;
        var partner = users
            .Where(p => p != u && CanSchedule(p) && !dates.Any(d => Open(d, p.Id))
                && !dates.Any(d => d.RejectedBy != null && d.Users.Contains(u.Id) && d.Users.Contains(p.Id)))
            .Where(p => Rating(u, p) > 0).OrderByDescending(p => Rating(u, p)).FirstOrDefault();
        if (partner == null) return null;
        var slot = u.Slots.First(s => Shares(partner, s));
        var when = Now.Date.AddDays(((int)slot.DayOfWeek - (int)Now.DayOfWeek + 7) % 7).AddHours(slot.Hour);
        var scope = FirstPlace(u.Search);
        var type = scope == u.Search.MyPlace ? DateTargetPlaceF.MyPlace
            : scope == u.Search.PublicPlace ? DateTargetPlaceF.AnyPublic : DateTargetPlaceF.YourPlace;
        var d = new Date
        {
            Id = Guid.NewGuid(), Users = new[] { u.Id, partner.Id }, Status = DateStatus.Proposed, ConfirmTillUtc = Now.AddHours(1),
            When = when > Now ? when : when.AddDays(7), Purpose = u.Search.Purpose & partner.Search.Purpose,
            PayFor = (u.Search.PayForDate & partner.Search.PayForDate).ToString(), Rating = new[] { Rating(u, partner), Rating(partner, u) },
            Where = new Place { Name = scope.BaseAddressName, Address = scope.BaseAddress, AddressPosition = scope.BaseAddressPosition, Type = type },
        };
        dates.Add(d);
        return d;
    }

    /// <summary>The date as one of its users sees it. The place was chosen by the proposer, so the
    /// proposer's "my place" is "your place" for the partner, and the other way round.</summary>
    static MyDate View(Date d, Guid user)
    {
        var i = d.Users[0] == user ? 0 : 1;
        var where = d.Where;
        if (i == 1 && where.Type != DateTargetPlaceF.AnyPublic)
            where = new Place
            {
                Name = where.Name, Address = where.Address, AddressPosition = where.AddressPosition,
                Type = where.Type == DateTargetPlaceF.MyPlace ? DateTargetPlaceF.YourPlace : DateTargetPlaceF.MyPlace,
            };
        return new MyDate
        {
            DateId = d.Id, DateUserId = d.Users[1 - i], Status = d.Status, Price = Price, PriceISOCurrency = "USD",
            ConfirmTillUtc = d.ConfirmTillUtc, Where = where, When = d.When, Purpose = d.Purpose, MatchRating = d.Rating[i],
            PayForDate = d.PayFor, DateUserContact = d.Contact[i],
        };
    }
}
