/*
 * Holds one opened mail with its text and attachments, built from StMailInfo.
 */
using System.Collections.Generic;
using UnityEngine;

public class MailInfoVO  {
    public long id;
    public bool isGet;
    public string title = string.Empty;
    public string content = string.Empty;
    public List<RewardDropVO> list_attachment = new List<RewardDropVO>();
    public MailInfoVO()
    {
    }
    public static MailInfoVO Parse(StMailInfo st)
    {
        MailInfoVO vo = new MailInfoVO();
        vo.id = st.id;
        vo.title = st.title;
        vo.content = st.content;
        // Any nonzero isReceive counts as collected.
        vo.isGet = st.isReceive == 0 ? false : true;
        // Each attachment becomes a RewardDropVO, kept in reply order.
        vo.list_attachment.Clear();
        for (int i = 0; i < st.attachment.Count; i++)
        {
            RewardDropVO rdvo = RewardDropVO.Parse(st.attachment[i]);
            vo.list_attachment.Add(rdvo);
        }
        return vo;
    }
}
