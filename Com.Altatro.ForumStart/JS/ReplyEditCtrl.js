// Reply edit control: the reset link clears the chosen file.
function CReplyEditCtrl() {
    this.m_tagTitleID = null;
    this.m_tagUpfile0ID = null;
    this.m_tagUpfile0ResetID = null;
}

CReplyEditCtrl.prototype.init = function () {
    var upfile = document.getElementById(this.m_tagUpfile0ID);
    var reset = document.getElementById(this.m_tagUpfile0ResetID);
    if (!upfile || !reset) return;
    reset.onclick = function () {
        upfile.value = '';
        return false;
    };
};
