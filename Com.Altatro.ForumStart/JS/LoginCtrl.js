// Login control: "next code" loads a fresh verification image.
function CLoginCtrl() {
    this.m_tagVCodeImgID = null;
    this.m_tagNextVCodeCmdID = null;
}

CLoginCtrl.prototype.init = function () {
    var img = document.getElementById(this.m_tagVCodeImgID);
    var cmd = document.getElementById(this.m_tagNextVCodeCmdID);
    if (!img || !cmd) return;
    var src = img.src.split('?')[0];
    cmd.onclick = function () {
        img.src = src + '?t=' + new Date().getTime();
        return false;
    };
};
