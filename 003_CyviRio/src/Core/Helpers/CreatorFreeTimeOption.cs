/*
 * Free-time choices whose members take implicit values 0 to 3 in declaration order.
 */
using CyviRio.Communication.Contract.Wellalix.Server.API.DataObjects;
using CyviRio.Core.Unit;

namespace CyviRio.Core.Helpers
{
    public enum CreatorFreeTimeOption
    {
        EveningAll,
        EveningWeekend,
        EveningsBesidesWeekend,
        Later
    }
}
