/*
 * Holds one row of the mail list. Flags arrive as integers, and any nonzero value becomes true.
 */
using UnityEngine;

public class MailVO  {
    public long id;
    public string title = string.Empty;
    public long time;
    public int state;
    public bool has_attachment;
    /// <summary>
    /// Parse never sets isDelSelect, so it starts false.
    /// </summary>
    public bool isDelSelect = false;
    public bool isGet = false;
    public MailVO()
    {
    }
    /// <summary>
    /// createTime arrives as a string, and long.Parse throws if it is not a plain integer.
    /// </summary>
    public static MailVO Parse(StMailList st)
    {
        return new MailVO
        {
            id = st.id,
            title = st.title,
            state = st.isOpen,
            has_attachment = st.isAttachment == 0 ? false : true,
            time = long.Parse(st.createTime),
            isGet = st.isReceive == 0 ? false : true,
        };
    }
}
