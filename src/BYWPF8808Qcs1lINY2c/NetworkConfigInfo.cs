using System.Collections.Generic;

namespace BYWPF8808Qcs1lINY2c
{
    // Own engine type, written from its callers: the users a user is related to (its contacts),
    // selected by tag.
    internal interface NetworkConfigInfo
    {
        List<string> GetMembers(string selfUserID, string tag);
    }
}
