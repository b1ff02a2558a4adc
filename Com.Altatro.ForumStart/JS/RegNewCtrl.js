// Registration control: "next code" loads a fresh verification image; the name check asks the server.
function CRegNewCtrl() {
    this.m_tagVCodeImgID = null;
    this.m_tagNextVCodeCmdID = null;
}

CRegNewCtrl.prototype.init = function () {
    var img = document.getElementById(this.m_tagVCodeImgID);
    var cmd = document.getElementById(this.m_tagNextVCodeCmdID);
    if (!img || !cmd) return;
    var src = img.src.split('?')[0];
    cmd.onclick = function () {
        img.src = src + '?t=' + new Date().getTime();
        return false;
    };
};

// Client check of the name: AjaxCmdReceiver answers 1 for a name taken (or empty), 0 for a free one.
function RegNewCtrl_TalkerNameIsFree(source, args) {
    var xhr = new XMLHttpRequest();
    xhr.open('POST', 'AjaxCmdReceiver.aspx', false);
    xhr.setRequestHeader('Content-Type', 'application/x-www-form-urlencoded');
    xhr.send('CmdName=ExistsTalkerName&TalkerName=' + encodeURIComponent(args.Value));
    args.IsValid = xhr.responseText == '0';
}
