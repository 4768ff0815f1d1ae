// Stands in for the IP lookup service GetIPInfo asks (getIpInfo.php?ip=): a small table of address ranges.
using System.Collections.Generic;
using System.Net;
using System.Text.Json;

/// <summary>
/// Answers an address with its country and city, as {"code":0,"data":{"ip","country","country_id",
/// "city"}} (what GetIPInfo reads), from its own table: loopback and the private ranges are
/// reserved (country id IANA), whose city the client shows. An address outside the table, or no
/// address, gets the error reply {"code":1,"data":"invalid ip"}.
/// </summary>
public static class IpLookup
{
    // Range (first address, prefix length), country id, country, city.
    private static readonly string[][] Table =
    {
        new[] { "127.0.0.0", "8", "IANA", "Reserved", "Local" },
        new[] { "10.0.0.0", "8", "IANA", "Reserved", "LAN" },
        new[] { "172.16.0.0", "12", "IANA", "Reserved", "LAN" },
        new[] { "192.168.0.0", "16", "IANA", "Reserved", "LAN" },
    };

    public static string Json(string ip)
    {
        IPAddress address;
        if (ip != null && IPAddress.TryParse(ip, out address) && address.GetAddressBytes().Length == 4)
        {
            uint value = ToUInt(address);
            foreach (string[] row in Table)
            {
                int bits = int.Parse(row[1]);
                uint mask = uint.MaxValue << (32 - bits);
                if ((value & mask) == ToUInt(IPAddress.Parse(row[0])))
                {
                    Dictionary<string, string> data = new Dictionary<string, string>();
                    data["ip"] = ip;
                    data["country"] = row[3];
                    data["country_id"] = row[2];
                    data["city"] = row[4];
                    return JsonSerializer.Serialize(new Dictionary<string, object> { { "code", 0 }, { "data", data } });
                }
            }
        }
        return JsonSerializer.Serialize(new Dictionary<string, object> { { "code", 1 }, { "data", "invalid ip" } });
    }

    private static uint ToUInt(IPAddress address)
    {
        byte[] b = address.GetAddressBytes();
        return (uint)(b[0] << 24 | b[1] << 16 | b[2] << 8 | b[3]);
    }
}
