namespace MeltaRex.Desktop.Ui.Views {
    partial class FileVersionHistoryView {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FileVersionHistoryView));
            this.imgSmallExtThumbnails = new System.Windows.Forms.ImageList(this.components);
            this.treeFileVersionHistory2 = new System.Windows.Forms.TreeView();
            this.treeFileVersionHistory = new System.Windows.Forms.TreeView();
            this.SuspendLayout();
            // 
            // imgSmallExtThumbnails
            // 
            this.imgSmallExtThumbnails.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgSmallExtThumbnails.ImageStream")));
            this.imgSmallExtThumbnails.TransparentColor = System.Drawing.Color.Transparent;
            this.imgSmallExtThumbnails.Images.SetKeyName(0, "_sln.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(1, "_sln80.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(2, "_sln90.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(3, "7z.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(4, "ade.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(5, "adn.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(6, "adp.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(7, "application.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(8, "appref-ms.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(9, "arj.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(10, "asa.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(11, "asax.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(12, "ascx.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(13, "asdatabase.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(14, "asf.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(15, "ashx.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(16, "asm.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(17, "asmx.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(18, "asp.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(19, "asproj.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(20, "aspx.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(21, "asx.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(22, "au.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(23, "avi.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(24, "bat.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(25, "bmp.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(26, "bz.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(27, "bz2.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(28, "c.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(29, "cab.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(30, "cat.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(31, "cc.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(32, "ccgame.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(33, "cda.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(34, "cer.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(35, "cfg.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(36, "chk.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(37, "chm.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(38, "chtml.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(39, "clp.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(40, "cmd.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(41, "cnf.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(42, "com.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(43, "compositefont.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(44, "config.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(45, "coverage.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(46, "cpp.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(47, "crd.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(48, "crl.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(49, "crt.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(50, "cs.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(51, "csdproj.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(52, "csproj.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(53, "css.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(54, "css1.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(55, "css2.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(56, "csv.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(57, "ctt.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(58, "cube.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(59, "cur.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(60, "cxx.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(61, "database.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(62, "datasource.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(63, "db.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(64, "dbml.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(65, "dbp.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(66, "dbs.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(67, "default.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(68, "deploymentoptions.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(69, "deploymenttargets.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(70, "der.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(71, "desklink.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(72, "dib.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(73, "dic.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(74, "dif.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(75, "disco.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(76, "diz.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(77, "dll.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(78, "dmx.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(79, "doc.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(80, "dochtml.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(81, "docm.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(82, "docmhtml.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(83, "docx.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(84, "docxml.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(85, "dot.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(86, "dothtml.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(87, "ds.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(88, "dsn.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(89, "dsp.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(90, "dsw.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(91, "dtd.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(92, "dtproj.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(93, "dtsconfig.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(94, "dtsx.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(95, "dun.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(96, "elm.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(97, "emf.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(98, "eml.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(99, "epf.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(100, "exc.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(101, "exe.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(102, "ext.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(103, "fon.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(104, "gif.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(105, "gz.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(106, "h.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(107, "hdt.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(108, "hdtl.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(109, "hlp.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(110, "hpp.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(111, "hta.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(112, "htc.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(113, "htm.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(114, "html.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(115, "htx.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(116, "hxa.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(117, "hxe.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(118, "hxx.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(119, "i.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(120, "icc.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(121, "icm.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(122, "ico.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(123, "icon.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(124, "ics.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(125, "idl.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(126, "ihtml.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(127, "img.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(128, "inf.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(129, "ini.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(130, "ins.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(131, "ipproj.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(132, "irl.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(133, "isp.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(134, "its.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(135, "itss.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(136, "jar.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(137, "java.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(138, "jpe.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(139, "jpeg.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(140, "jpg.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(141, "js.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(142, "jscript.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(143, "jse.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(144, "jsl.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(145, "jsp.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(146, "jsx.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(147, "key.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(148, "ldb.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(149, "ldf.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(150, "lha.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(151, "lib.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(152, "lic.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(153, "lnk.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(154, "log.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(155, "lst.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(156, "lzh.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(157, "m1v.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(158, "m2v.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(159, "m3u.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(160, "mak.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(161, "manifest.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(162, "mapimail.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(163, "mas.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(164, "master.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(165, "mda.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(166, "mdb.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(167, "mdbhtml.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(168, "mde.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(169, "mdf.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(170, "mdn.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(171, "mdz.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(172, "mgc.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(173, "mid.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(174, "midi.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(175, "mk.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(176, "mml.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(177, "mmm.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(178, "mmw.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(179, "mod.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(180, "mov.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(181, "mp2.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(182, "mp2v.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(183, "mp3.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(184, "mp4.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(185, "mpa.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(186, "mpe.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(187, "mpeg.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(188, "mpf.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(189, "mpg.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(190, "mpv2.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(191, "msc.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(192, "msg.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(193, "msi.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(194, "ndf.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(195, "nfo.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(196, "obj.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(197, "oip.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(198, "orderedtest.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(199, "pbk.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(200, "pch.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(201, "pdb.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(202, "pdf.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(203, "perl.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(204, "pfx.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(205, "php.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(206, "php3.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(207, "php4.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(208, "pict.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(209, "pif.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(210, "pip.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(211, "pnf.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(212, "png.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(213, "pot.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(214, "pothtml.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(215, "potm.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(216, "potx.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(217, "ppa.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(218, "pps.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(219, "ppsm.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(220, "ppsx.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(221, "ppt.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(222, "ppthtml.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(223, "pptm.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(224, "pptmhtml.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(225, "pptx.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(226, "prf.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(227, "ps.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(228, "psd.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(229, "pub.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(230, "pubhtml.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(231, "pubmhtml.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(232, "pwz.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(233, "qbb.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(234, "qbo.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(235, "qbr.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(236, "qbw.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(237, "qt.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(238, "ra.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(239, "rar.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(240, "rc.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(241, "rc2.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(242, "rct.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(243, "rdl.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(244, "rdlc.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(245, "rdp.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(246, "reg.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(247, "res.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(248, "resx.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(249, "rm.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(250, "rmvb.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(251, "rpt.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(252, "rptproj.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(253, "scr.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(254, "sdl.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(255, "sitemap.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(256, "skin.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(257, "sln.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(258, "snd.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(259, "snippet.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(260, "snk.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(261, "svg.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(262, "swf.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(263, "sync.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(264, "tar.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(265, "taz.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(266, "tbz.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(267, "tbz2.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(268, "text.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(269, "tgz.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(270, "theme.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(271, "torrent.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(272, "tpl.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(273, "ttc.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(274, "ttf.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(275, "txt.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(276, "udf.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(277, "udl.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(278, "url.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(279, "user.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(280, "usr.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(281, "uu.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(282, "uue.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(283, "vb.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(284, "vbdproj.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(285, "vbe.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(286, "vbproj.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(287, "vbs.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(288, "vcf.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(289, "vcp.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(290, "vcproj.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(291, "vcw.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(292, "vfd.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(293, "vhd.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(294, "vjp.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(295, "vjproj.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(296, "vmc.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(297, "vscontent.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(298, "vsd.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(299, "vsi.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(300, "vsl.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(301, "vsmacros.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(302, "vsmdi.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(303, "vsmproj.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(304, "vspscc.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(305, "vss.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(306, "vsscc.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(307, "vssettings.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(308, "vxd.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(309, "wav.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(310, "wax.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(311, "wdp.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(312, "web.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(313, "webinfo.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(314, "wiz.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(315, "wizhtml.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(316, "wm.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(317, "wma.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(318, "wmd.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(319, "wmdb.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(320, "wmf.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(321, "wmv.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(322, "wsc.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(323, "wsdl.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(324, "xaml.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(325, "xbap.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(326, "xhtml.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(327, "xla.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(328, "xlam.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(329, "xlb.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(330, "xlc.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(331, "xlk.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(332, "xll.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(333, "xlm.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(334, "xls.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(335, "xlsb.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(336, "xlshtml.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(337, "xlsm.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(338, "xlsmhtml.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(339, "xlsx.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(340, "xlt.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(341, "xlthtml.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(342, "xltm.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(343, "xltx.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(344, "xlv.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(345, "xlw.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(346, "xlxml.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(347, "xml.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(348, "xmla.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(349, "xps.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(350, "xsc.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(351, "xsd.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(352, "xsl.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(353, "xslt.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(354, "xss.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(355, "xsx.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(356, "xxe.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(357, "z.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(358, "zap.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(359, "zip.png");
            this.imgSmallExtThumbnails.Images.SetKeyName(360, "folder.png");
            // 
            // treeFileVersionHistory2
            // 
            this.treeFileVersionHistory2.Location = new System.Drawing.Point(0, 0);
            this.treeFileVersionHistory2.Name = "treeFileVersionHistory2";
            this.treeFileVersionHistory2.Size = new System.Drawing.Size(121, 97);
            this.treeFileVersionHistory2.TabIndex = 2;
            // 
            // treeFileVersionHistory
            // 
            this.treeFileVersionHistory.AllowDrop = true;
            this.treeFileVersionHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeFileVersionHistory.HideSelection = false;
            this.treeFileVersionHistory.ImageIndex = 360;
            this.treeFileVersionHistory.ImageList = this.imgSmallExtThumbnails;
            this.treeFileVersionHistory.LabelEdit = true;
            this.treeFileVersionHistory.Location = new System.Drawing.Point(0, 0);
            this.treeFileVersionHistory.Name = "treeFileVersionHistory";
            this.treeFileVersionHistory.SelectedImageKey = "folder.png";
            this.treeFileVersionHistory.Size = new System.Drawing.Size(284, 264);
            this.treeFileVersionHistory.TabIndex = 1;
            this.treeFileVersionHistory.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeFileVersionHistory_AfterSelect);
            // 
            // FileVersionHistoryView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 264);
            this.Controls.Add(this.treeFileVersionHistory);
            this.Controls.Add(this.treeFileVersionHistory2);
            this.Name = "FileVersionHistoryView";
            this.TabText = "Versions";
            this.Text = "Versions";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form_ToolWindow_FileVersionHistory_FormClosed);
            this.Enter += new System.EventHandler(this.Form_ToolWindow_FileVersionHistory_Enter);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ImageList imgSmallExtThumbnails;
        private System.Windows.Forms.TreeView treeFileVersionHistory2;
        private System.Windows.Forms.TreeView treeFileVersionHistory;


    }
}
