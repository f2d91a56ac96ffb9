-- Schema of the site's database (PostgreSQL, standing in for SQL Server). Keys are 16-hex-digit af_row_ids.
create table sy_role (role_id varchar(16) primary key, role_name varchar(100) not null);
create table sy_usr (
    af_row_id varchar(16) primary key, user_id varchar(50) not null unique, time_zone varchar(16),
    role_id varchar(16) references sy_role, default_dashboard varchar(16));
create table sy_timezone (timezone_id varchar(16) primary key, timezone_name varchar(100), utc_offset numeric(4,2) not null);
create table sy_acr_mem (
    af_row_id varchar(16) primary key, acr_id varchar(16) not null, mem_id varchar(100), mem_seq int,
    mem_value1 varchar(255), mem_value2 varchar(255), mem_value3 varchar(1000));

-- Page sets, their pages and the pages' controls.
create table sy_pgs (pgs_id varchar(50) primary key, pgs_name varchar(100), pgs_icon varchar(100), pgs_form varchar(100));
create table sy_pg (
    page_id varchar(16) primary key, pgs_id varchar(50) not null references sy_pgs, page_name varchar(100) not null,
    page_table varchar(100) not null, page_key varchar(100) not null, page_seq int not null, page_desc varchar(1000));
create table sy_pg_ctr (
    page_id varchar(16) not null references sy_pg, control_seq int not null, control_name varchar(100) not null,
    control_column varchar(100) not null, control_caption varchar(100), is_required boolean not null default false);
create table sy_lookup (lookup_id varchar(16) primary key, lookup_sql varchar(1000) not null);

-- What each role may open and do, and what users opened.
create table sy_role_menu (role_id varchar(16) references sy_role, menu_id varchar(50), primary key (role_id, menu_id));
create table sy_role_right (role_id varchar(16) references sy_role, pgs_id varchar(50) references sy_pgs, right_name varchar(50),
    primary key (role_id, pgs_id, right_name));
create table sy_menu_click (user_id varchar(16), menu_id varchar(50), clicked_at timestamp);

create table sy_widgets (af_row_id varchar(16) primary key, name varchar(100) not null, active int not null default 1, owner_id varchar(16));
create table sy_dashboard_master (
    af_row_id varchar(16) primary key, name varchar(100) not null, header varchar(200) not null, description varchar(1000),
    rows int, columns int, active boolean, owner_id varchar(16),
    created_by varchar(16), created_at timestamp, modified_by varchar(16), modified_at timestamp);
create table sy_dashboard_detail (
    af_row_id varchar(16) primary key, dashboard varchar(16) not null references sy_dashboard_master,
    widget varchar(16) not null references sy_widgets, sequence int, owner_id varchar(16),
    created_by varchar(16), created_at timestamp, modified_by varchar(16), modified_at timestamp);

create table sy_help_category (hc_name varchar(100) primary key, hc_of_category varchar(100) references sy_help_category, help_cat_seq int);
create table sy_help (
    af_row_id varchar(16) primary key, help_id varchar(50) not null unique, help_title varchar(200) not null, help_desc text,
    help_category varchar(100), help_seq int, owner_id varchar(16),
    created_by varchar(16), created_at timestamp, modified_by varchar(16), modified_at timestamp);
