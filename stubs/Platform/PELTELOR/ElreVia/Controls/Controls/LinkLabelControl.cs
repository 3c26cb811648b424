// Stand-in for the IDE platform: a label of text pieces, of which the links are clickable (a click is handed to the provider).
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace PELTELOR.ElreVia.Controls.Controls
{
    public class LinkLabelControl : LinkLabel
    {
        private ILinkLabelControlContentProvider _provider;

        public LinkLabelControl()
        {
            LinkClicked += (s, e) => _provider?.LinkLabelClicked((AttributedString)e.Link.LinkData);
        }

        /// <summary>The content is read again when the label is shown (its provider's links may have changed since).</summary>
        protected override void OnHandleCreated(System.EventArgs e)
        {
            base.OnHandleCreated(e);
            if (_provider != null)
                SetContent(_provider);
        }

        public void SetContent(ILinkLabelControlContentProvider provider)
        {
            _provider = provider;
            List<AttributedString> tokens = provider?.GetStringTokens()?.ToList() ?? new List<AttributedString>();
            StringBuilder sb = new StringBuilder();
            foreach (AttributedString token in tokens)
                sb.Append(token.Text);
            Text = sb.ToString();
            Links.Clear();
            int nStart = 0;
            foreach (AttributedString token in tokens)
            {
                if (token.IsLink && token.Text.Length > 0)
                    Links.Add(nStart, token.Text.Length, token).Enabled = token.Available;
                nStart += token.Text.Length;
            }
        }
    }
}
